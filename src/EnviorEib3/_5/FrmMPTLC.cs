using System.Windows.Forms;

namespace EnviorEib3._5
{
    // Skeleton so the program builds; its own issue gives it its controls and work.
    public partial class FrmMPTLC : Form
    {
        public FrmMPTLC(int deviceType, int deviceID, string address, string model, string remark, DataGridView dgv)
        {
            Name = "FrmMPTLC";
        }
    }
}
