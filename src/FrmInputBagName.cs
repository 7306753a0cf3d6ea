/*
 * Asks for a package name and, on OK, inserts a BagLink row with the type given to the constructor
 * and the trimmed name, then closes.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    /// <summary>
    /// 输入图片包名: 新建BagLink行(BagType为所给类型, BagName为包名), Index为其ID, 未建时为0
    /// </summary>
    public partial class FrmInputBagName : Form
    {
        private string strSection = "FrmInputBagName";
        private int BagType;//包类型

        /// <summary>
        /// 新建图片包的ID; 取消时为0
        /// </summary>
        public int Index = 0;

        public FrmInputBagName(string name, int type, int deviceType)
        {
            InitializeComponent();
            Localization.ReadLanguage(this);
            txtBagName.Text = name;
            this.BagType = type;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtBagName.Text.Trim();
            // Whitespace-only names are rejected too, since the check runs after Trim, and the
            // form stays open.
            if (name == "")
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00000"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            OledbHelper.ExecuteNonQuery("insert into BagLink(BagType,BagName) values(@BagType,@BagName)", new OleDbParameter("@BagType", BagType), new OleDbParameter("@BagName", name));
            // Index becomes the largest ID in BagLink right after the insert; Cancel or closing
            // the window leaves it 0.
            Index = Convert.ToInt32(OledbHelper.ExecuteScalar("select max(ID) from BagLink"));
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
