using System.Windows.Forms;

namespace EnviorEib3._5
{
    // Skeleton so the program builds; its own issue gives it its controls and work.
    public partial class FrmAddPicList : Form
    {
        public FrmAddPicList(int deviceType, int deviceID, string address, string model, string remark, FrmEditDlpPanel owner)
        {
            Name = "FrmAddPicList";
        }
    }
}
