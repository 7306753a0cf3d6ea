using System.Windows.Forms;

namespace EnviorEib3._5
{
    // Skeleton so the program builds; its own issue gives it its controls and work.
    public partial class FrmBagManage : Form
    {
        public FrmBagManage(int deviceType, FrmEditDlpPanel owner)
        {
            Name = "FrmBagManage";
        }

        public int SetType;
    }
}
