/*
 * Loads every row of the MACList table into the grid when the form opens, reading six columns per
 * record through a data reader and adding each record as a row of text. The grid is filled once;
 * records written later appear only when the form is opened again.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    /// <summary>
    /// 修改序列号历史: 列出 MACList 表中 FrmSequence 写入的每条记录
    /// </summary>
    public partial class FrmMACList : Form
    {
        public FrmMACList()
        {
            InitializeComponent();
            Localization.ReadLanguage(this);
        }

        private void FrmMACList_Load(object sender, EventArgs e)
        {
            string strSql = "select MAC,[Hex],Address,[Time],Remark,Model from MACList";
            OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, OledbHelper.DbConnString, null);
            while (odr.Read())
            {
                // Cells are taken by position, so the order of the six names in the select must
                // match the grid's column order; a database null becomes an empty cell because
                // DBNull.ToString returns an empty string.
                dgvMACList.Rows.Add(new object[] { odr.GetValue(0).ToString(), odr.GetValue(1).ToString(), odr.GetValue(2).ToString(),
                    odr.GetValue(3).ToString(), odr.GetValue(4).ToString(), odr.GetValue(5).ToString() });
            }
            odr.Close();
        }
    }
}
