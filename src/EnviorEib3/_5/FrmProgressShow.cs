using System.Windows.Forms;

namespace EnviorEib3._5
{
    // Skeleton so the program builds; its own issue gives it its controls and work.
    public partial class FrmProgressShow : Form
    {
        public FrmProgressShow(int deviceIndex, DataGridView dgv, FrmEditDlpPanel owner)
        {
            Name = "FrmProgressShow";
        }
    }
}
