/*
 * Lists the 64 DALI address sections, A0 to A63, of an INI file in a grid, each with the groups it
 * belongs to, and copies one chosen section into a DALI address entry given by the caller. The
 * constructor stores the file path, the DALI object and the target index. Load then fills the grid
 * and leaves ini set on that file. Double-clicking a row, or pressing OK with a current row,
 * parses that row's section into DL.addressinfo[SelectIndex] and closes the form. Exit closes
 * without writing anything.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    /// <summary>
    /// 地址信息选择界面类
    /// </summary>
    public class FrmAddressInfo : Form
    {
        /// <summary>
        /// DL.addressinfo[SelectIndex] is the entry that gets overwritten. The chosen row only
        /// decides which file section is read.
        /// </summary>
        private DALI DL;
        /// <summary>
        /// Created in the load loop and reused by both selection handlers to read the chosen
        /// section.
        /// </summary>
        private IniReaderWriter ini;

        /// <summary>
        /// Column 0 holds the address name, column 1 the group list, and column 2 a hidden check
        /// box that Load fills with false.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvAddressList;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.Button btnExit;
        private GroupBox GRP1;
        private GroupBox GRP2;
        private DataGridViewTextBoxColumn cl1;
        private DataGridViewTextBoxColumn cl2;
        private DataGridViewCheckBoxColumn clIRCodeID;
        /// <summary>
        /// Path of the INI file that every IniReaderWriter in this form opens.
        /// </summary>
        private string FileName = "";
        /// <summary>
        /// Set once by the constructor. Picking a different grid row never changes it.
        /// </summary>
        private int SelectIndex = 0;
        /// <summary>
        /// 必须的设计师变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 类的构造函数
        /// </summary>
        /// <param name="fileName">地址信息文件</param>
        /// <param name="dali">要设置的DALI</param>
        /// <param name="selectindex">要设置的地址的索引</param>
        public FrmAddressInfo( string fileName , DALI dali , int selectindex )
        {
            // Only builds the controls. Load fires later, when the form is shown, so FileName and
            // DL are already set when the grid is filled.
            InitializeComponent();        

            FileName = fileName;
            DL = dali;
            SelectIndex = selectindex;
        }

        /// <summary>
        /// 加载函数，把文件中的地址信息显示出来
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FrmAddressInfo_Load(object sender, EventArgs e)
        {
            Localization.ReadLanguage(this);

            // Starts from an empty grid, so the 64 rows added below are the only ones.
            dgvAddressList.Rows.Clear();

            // With no address entries, nothing is listed and ini stays unset.
            if (DL.addressinfo.Count <= 0 ) return;

            // One row per address, A0 to A63, added in order. The first cell names the address
            // and so the section SectionDALI + number, also after the grid is sorted.
            for (int i = 0; i < 64; i++)
            {
                string group = "";
                string Include = "";

                // Each pass replaces ini with a new reader on the same file. The one from the last
                // pass is the one the selection handlers use.
                ini = new IniReaderWriter(FileName);

                // GroupInclude holds 16 comma-separated flags, and fewer than 16 entries makes
                // Split()[a] throw. "1,0,1,0,..." is listed as "Group1,Group3".
                group = ini.ReadValue(DALIFileName.SectionDALI + i.ToString(), DALIFileName.GroupInclude);
                for (int a = 0; a < 16; a++)
                {
                    // Only an exact "1" counts. A "0", a blank or any other value leaves that
                    // group out of the text.
                    if (group.Split(',')[a] == "1")
                    {
                        Include += "Group" + (a + 1).ToString() + ",";
                    }
                }
                // Drops the trailing comma. An address in no group shows an empty cell.
                if (Include.Length > 0) Include = Include.Substring(0, Include.Length - 1);

                // The address column can't be sorted, but the information column can. The row
                // index may therefore stop matching i, which is why the handlers read the name
                // cell.
                dgvAddressList.Rows.Add(new object[] { "A" + i.ToString(), Include, false });
            }
        }

        /// <summary>
        /// 退出设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnExit_Click(object sender, EventArgs e)
        {
            // Closes without touching DL, so the target entry keeps its earlier values.
            Close();
        }

        /// <summary>
        /// 双击选择地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDeviceList_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // A negative index is the column header row.
            if (e.RowIndex < 0) return;

            DALI.AddressInfo ad = DL.addressinfo[SelectIndex];
            // Strips the leading "A" from the name cell. For example, "A12" gives 12, so every
            // read below uses section SectionDALI + "12".
            int row = int.Parse(dgvAddressList[0, e.RowIndex].Value.ToString().Substring(1));
 
            // Set before the parses. A missing or non-numeric value, or one above 255, makes
            // byte.Parse throw and leaves only the fields read so far.
            ad.IsExsit = true;
            ad.POWER_ON_LEVEL_POS = byte.Parse(ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.POWER_ON_LEVEL_POS));
            ad.SYSTEM_FAILURE_LEVEL_POS = byte.Parse(ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.SYSTEM_FAILURE_LEVEL_POS));
            ad.MIN_LEVEL_POS = byte.Parse(ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.MIN_LEVEL_POS));
            ad.MAX_LEVEL_POS = byte.Parse(ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.MAX_LEVEL_POS));

            // A fresh array replaces the old group flags rather than merging with them.
            ad.GroupInclude = new byte[16];
            // If this value has fewer than 16 comma-separated entries, the loop throws after
            // IsExsit and the four levels are already set.
            string group = ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.GroupInclude);
            for (int a = 0; a < 16; a++)
            {
                // Any value from 0 to 255 is stored as it is. The grid text treats only "1" as
                // membership, but here "2" is kept as 2.
                ad.GroupInclude[a] = byte.Parse((group.Split(',')[a]).ToString());

            }
            // These three fields are read after the groups. If the group loop fails, they keep
            // their old values, and GroupInclude stays zero from the failing index onward.
            ad.STATUS_INFORMATION_POS = byte.Parse(ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.STATUS_INFORMATION_POS));
            ad.VERSION_NUMBER_POS = byte.Parse(ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.VERSION_NUMBER_POS));
            ad.PHYSICAL_MIN_LEVEL_POS = byte.Parse(ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.PHYSICAL_MIN_LEVEL_POS));

            // Reached only after every parse succeeds. An exception above leaves the form open.
            Close();
           
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSure_Click(object sender, System.EventArgs e)
        {
           

            // Same copy as the double-click handler, taken from the current row. Keep both in
            // step.
            if (dgvAddressList.CurrentRow == null || dgvAddressList.CurrentRow.Index < 0)  return;

            // The target entry is chosen by SelectIndex, not by the highlighted row.
            DALI.AddressInfo ad = DL.addressinfo[SelectIndex];
            // Reads the name cell, not the row index, so a sorted grid still maps to the right
            // section.
            int row = int.Parse(dgvAddressList.CurrentRow.Cells[0].Value.ToString().Substring(1));
              
            ad.IsExsit = true;
            ad.POWER_ON_LEVEL_POS = byte.Parse(ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.POWER_ON_LEVEL_POS));
            ad.SYSTEM_FAILURE_LEVEL_POS = byte.Parse(ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.SYSTEM_FAILURE_LEVEL_POS));
            ad.MIN_LEVEL_POS = byte.Parse(ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.MIN_LEVEL_POS));
            ad.MAX_LEVEL_POS = byte.Parse(ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.MAX_LEVEL_POS));

            // Replaced before parsing, so a failed parse leaves zeros in the flags that were not
            // yet read.
            ad.GroupInclude = new byte[16];
            string group = ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.GroupInclude);
            for ( int a = 0 ; a < 16 ; a ++)
            {
                ad.GroupInclude[a] = byte.Parse((group.Split(',')[a]).ToString());
                
            }
            ad.STATUS_INFORMATION_POS = byte.Parse(ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.STATUS_INFORMATION_POS));
            ad.VERSION_NUMBER_POS = byte.Parse(ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.VERSION_NUMBER_POS));
            ad.PHYSICAL_MIN_LEVEL_POS = byte.Parse(ini.ReadValue(DALIFileName.SectionDALI + row.ToString(), DALIFileName.PHYSICAL_MIN_LEVEL_POS));

            // As with the double-click, the form closes only when all reads succeed.
            Close();

          
        }
        # region 设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form, so only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvAddressList = new System.Windows.Forms.DataGridView();
            this.btnSure = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.GRP1 = new System.Windows.Forms.GroupBox();
            this.GRP2 = new System.Windows.Forms.GroupBox();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clIRCodeID = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddressList)).BeginInit();
            this.GRP1.SuspendLayout();
            this.GRP2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvAddressList
            // 
            this.dgvAddressList.AllowUserToAddRows = false;
            this.dgvAddressList.AllowUserToDeleteRows = false;
            this.dgvAddressList.AllowUserToResizeColumns = false;
            this.dgvAddressList.AllowUserToResizeRows = false;
            this.dgvAddressList.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvAddressList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DarkKhaki;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAddressList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAddressList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAddressList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.clIRCodeID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAddressList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAddressList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAddressList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvAddressList.Location = new System.Drawing.Point(3, 17);
            this.dgvAddressList.MultiSelect = false;
            this.dgvAddressList.Name = "dgvAddressList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAddressList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAddressList.RowHeadersVisible = false;
            this.dgvAddressList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Peru;
            this.dgvAddressList.RowTemplate.Height = 20;
            this.dgvAddressList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAddressList.Size = new System.Drawing.Size(826, 317);
            this.dgvAddressList.TabIndex = 4;
            this.dgvAddressList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeviceList_CellDoubleClick);
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(30, 16);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(75, 23);
            this.btnSure.TabIndex = 5;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(715, 16);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // GRP1
            // 
            this.GRP1.Controls.Add(this.dgvAddressList);
            this.GRP1.Dock = System.Windows.Forms.DockStyle.Top;
            this.GRP1.Location = new System.Drawing.Point(0, 0);
            this.GRP1.Name = "GRP1";
            this.GRP1.Size = new System.Drawing.Size(832, 337);
            this.GRP1.TabIndex = 7;
            this.GRP1.TabStop = false;
            // 
            // GRP2
            // 
            this.GRP2.Controls.Add(this.btnExit);
            this.GRP2.Controls.Add(this.btnSure);
            this.GRP2.Dock = System.Windows.Forms.DockStyle.Top;
            this.GRP2.Location = new System.Drawing.Point(0, 337);
            this.GRP2.Name = "GRP2";
            this.GRP2.Size = new System.Drawing.Size(832, 63);
            this.GRP2.TabIndex = 8;
            this.GRP2.TabStop = false;
            // 
            // cl1
            // 
            this.cl1.HeaderText = "Address";
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl1.Width = 60;
            // 
            // cl2
            // 
            this.cl2.HeaderText = "Address infomation";
            this.cl2.Name = "cl2";
            this.cl2.ReadOnly = true;
            this.cl2.Width = 700;
            // 
            // clIRCodeID
            // 
            this.clIRCodeID.HeaderText = "Choose";
            this.clIRCodeID.Name = "clIRCodeID";
            this.clIRCodeID.ReadOnly = true;
            this.clIRCodeID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clIRCodeID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clIRCodeID.Visible = false;
            this.clIRCodeID.Width = 60;
            // 
            // FrmAddressInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 384);
            this.Controls.Add(this.GRP2);
            this.Controls.Add(this.GRP1);
            this.Name = "FrmAddressInfo";
            this.Text = "FrmAddressInfo";
            this.Load += new System.EventHandler(this.FrmAddressInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddressList)).EndInit();
            this.GRP1.ResumeLayout(false);
            this.GRP2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
        #endregion
}
