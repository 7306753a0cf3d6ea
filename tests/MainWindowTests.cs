/*
 * Starts FrmMain against the database and settings files and uses it as a person would. It checks
 * the device grid and status labels, adding and deleting devices, clearing everything, switching
 * language and skin, and the password form. Clear empties the four tables the tests touch, Start
 * shows a new main window, and AddDevice fills and submits FrmAddDevice. Settings that outlive a
 * window, such as language, skin and password, are written back in finally blocks, so later tests
 * start from the same state.
 */
using System;
using System.Windows.Forms;
using EnviorEib3._5;
using Xunit;

namespace EnviorEib3.Tests
{
    public class MainWindowTests
    {
        private static FrmMain Start()
        {
            var main = new FrmMain();
            main.Show();
            return main;
        }

        private static DataGridView Grid(FrmMain main)
        {
            return Ui.Get<DataGridView>(main, "dgvDeviceList");
        }

        private static void Clear()
        {
            // BagLink, BagFileList and ImageListForMPTLC are emptied together with DeviceList,
            // since rows in them refer to devices.
            foreach (string table in new[] { "DeviceList", "BagLink", "BagFileList", "ImageListForMPTLC" })
                OledbHelper.ExecuteNonQuery("delete from " + table);
        }

        /// <summary>
        /// Fills FrmAddDevice as a person would and presses OK; returns the messages it showed.
        /// </summary>
        private static System.Collections.Generic.List<string> AddDevice(FrmMain main, int type, string address, string remark)
        {
            return Ui.Run(() => Ui.Click(main, "tsiAdd_Click"), DialogResult.OK, f =>
            {
                // type is a position in the cboType list, which has the same order as
                // ReadDeviceType.
                Ui.Get<ComboBox>(f, "cboType").SelectedIndex = type;
                Ui.Get<TextBox>(f, "txtAddress").Text = address;
                Ui.Get<TextBox>(f, "txtRemark").Text = remark;
                Ui.Click(f, "btnOK_Click");
                f.Close();
            });
        }

        [Fact]
        public void Start_ShowsTheDevicesOfTheDatabaseAndTheInterface()
        {
            Clear();
            DeviceInfo.Add("1.1.20", DeviceInfo.ReadDeviceType()[0], "hall");
            // The status bar takes the interface name from this setting when the window starts.
            new IniReaderWriter(Application.StartupPath + @"\ConfigureInfo\CommunicationMode.ini").WriteValue("Connection", "Name", "USB Interface");
            using (var main = Start())
            {
                var grid = Grid(main);
                Assert.Equal(1, grid.RowCount);
                // The first column shows 1 for the single device, followed by address, type name
                // and remark.
                Assert.Equal(new object[] { 1, "1.1.20", DeviceInfo.ReadDeviceType()[0], "hall" }, new[] { grid[0, 0].Value, grid[1, 0].Value, grid[2, 0].Value, grid[3, 0].Value });
                Assert.Equal("1", Ui.Get<ToolStripItem>(main, "tslCountValue").Text);
                Assert.Equal("USB Interface", Ui.Get<ToolStripItem>(main, "tslConnValue").Text);
            }
        }

        [Fact]
        public void AddDevice_StoresItAndRefusesWrongOrTakenAddresses()
        {
            Clear();
            using (var main = Start())
            {
                Assert.Empty(AddDevice(main, 2, "1.2.3", "gateway"));
                Assert.Equal("1.2.3", Grid(main)[1, 0].Value);
                Assert.Equal(DeviceInfo.ReadDeviceType()[2], Grid(main)[2, 0].Value);
                // Type position 2 in the list is stored as type 2.
                Assert.Equal(2, DeviceInfo.GetDeviceTypeByAddress("1.2.3"));

                // 16 in the first part and 256 in the third are outside the address ranges, giving
                // 00000. The taken address 1.2.3 gives 00001.
                Assert.Equal(new[] { Ui.Text("Eng.ini", "FrmAddDevice", "00000") }, AddDevice(main, 0, "16.1.1", ""));
                Assert.Equal(new[] { Ui.Text("Eng.ini", "FrmAddDevice", "00000") }, AddDevice(main, 0, "1.1.256", ""));
                Assert.Equal(new[] { Ui.Text("Eng.ini", "FrmAddDevice", "00001") }, AddDevice(main, 0, "1.2.3", ""));
                // None of the refused addresses added a row.
                Assert.Equal(1, Grid(main).RowCount);
            }
        }

        [Fact]
        public void DeleteOne_RemovesTheSelectedDeviceAndItsPackages()
        {
            Clear();
            int panel = DeviceInfo.Add("1.1.1", DeviceInfo.ReadDeviceType()[0], "");
            DeviceInfo.Add("1.1.2", DeviceInfo.ReadDeviceType()[1], "");
            int dali = DeviceInfo.Add("1.1.3", DeviceInfo.ReadDeviceType()[2], "");
            // A BagLink row whose Address is the first device's index as text; deleting that
            // device removes it.
            OledbHelper.ExecuteNonQuery("insert into BagLink(Address,BagType) values(@Address,1)", new System.Data.OleDb.OleDbParameter("@Address", panel.ToString()));
            using (var main = Start())
            {
                var grid = Grid(main);
                grid.CurrentCell = grid[1, 2];
                // With Cancel, no message other than the 00009 question is shown, and all three
                // rows stay.
                Assert.Empty(Ui.Run(() => Ui.Click(main, "tsiCmsDelete_Click"), DialogResult.Cancel).FindAll(t => t != Ui.Text("Eng.ini", "FrmMain", "00009")));
                Assert.Equal(3, grid.RowCount);
                Ui.Run(() => Ui.Click(main, "tsiCmsDelete_Click"));
                Assert.Equal(2, grid.RowCount);
                Assert.False(DeviceInfo.Exists("1.1.3"));

                grid.CurrentCell = grid[1, 0];
                // A true column 5 marks the device as open in an editor, and deleting it is
                // refused with 00004.
                grid[5, 0].Value = true;   // being edited
                Assert.Contains(Ui.Text("Eng.ini", "FrmMain", "00004"), Ui.Run(() => Ui.Click(main, "tsiCmsDelete_Click")));
                grid[5, 0].Value = false;
                Ui.Run(() => Ui.Click(main, "tsiCmsDelete_Click"));
                // The remaining device 1.1.2 now shows 1 in the first column.
                Assert.Equal(new object[] { 1, "1.1.2" }, new[] { grid[0, 0].Value, grid[1, 0].Value });
                Assert.False(DeviceInfo.Exists("1.1.1"));
                Assert.Null(OledbHelper.ExecuteScalar("select ID from BagLink"));
            }
        }

        [Fact]
        public void ClearDevices_AsksThenEmptiesEveryTable()
        {
            Clear();
            int mptlc = 0;
            // Adds one device for each of the 12 type positions, at addresses 2.2.0 to 2.2.11.
            // Type 6's index also gets an ImageListForMPTLC row.
            for (int type = 0; type < 12; type++)
            {
                int index = DeviceInfo.Add("2.2." + type, DeviceInfo.ReadDeviceType()[type], "");
                if (type == 6)
                    mptlc = index;
            }
            OledbHelper.ExecuteNonQuery("insert into ImageListForMPTLC(DeviceIndex) values(@DeviceIndex)", new System.Data.OleDb.OleDbParameter("@DeviceIndex", mptlc));
            using (var main = Start())
            {
                // Cancel leaves all 12 rows. The second run, with no answer given, empties the
                // grid and sets the count to 0.
                Ui.Run(() => Ui.Click(main, "tsiDelete_Click"), DialogResult.Cancel);
                Assert.Equal(12, Grid(main).RowCount);
                Ui.Run(() => Ui.Click(main, "tsiDelete_Click"));
                Assert.Equal(0, Grid(main).RowCount);
                Assert.Equal("0", Ui.Get<ToolStripItem>(main, "tslCountValue").Text);
            }
            // Checked after the window is disposed, so both tables are shown empty in the
            // database, not only in the grid.
            Assert.Null(OledbHelper.ExecuteScalar("select * from DeviceList"));
            Assert.Null(OledbHelper.ExecuteScalar("select * from ImageListForMPTLC"));
        }

        [Fact]
        public void Language_SwitchesCaptionsAndMessagesAndIsKeptForTheNextStart()
        {
            try
            {
                using (var main = Start())
                {
                    // Chinese changes menu captions, grid headers and the shared message text
                    // PublicVariable.StrInformation at once.
                    Ui.Click(main, "tsmiChinese_Click");
                    Assert.Equal(Ui.Text("Chn.ini", "FrmMain", "tsiAdd"), Ui.Get<ToolStripItem>(main, "tsiAdd").Text);
                    Assert.Equal(Ui.Text("Chn.ini", "FrmMain", "clAddress"), Grid(main).Columns[1].HeaderText);
                    Assert.Equal(Ui.Text("Chn.ini", "Public", "00000"), PublicVariable.StrInformation);
                }
                // The language choice is stored, so the next window starts with Chinese checked
                // and Chinese captions.
                using (var next = Start())
                {
                    Assert.True(Ui.Get<ToolStripMenuItem>(next, "tsmiChinese").Checked);
                    Assert.Equal(Ui.Text("Chn.ini", "FrmMain", "tsiAdd"), Ui.Get<ToolStripItem>(next, "tsiAdd").Text);
                    Ui.Click(next, "tsmiEnglish_Click");
                    Assert.Equal(Ui.Text("Eng.ini", "FrmMain", "tsiAdd"), Ui.Get<ToolStripItem>(next, "tsiAdd").Text);
                }
                using (var last = Start())
                    Assert.True(Ui.Get<ToolStripMenuItem>(last, "tsmiEnglish").Checked);
            }
            finally
            {
                // Writes the language ID back even when an assertion fails, so other tests open in
                // the same language.
                new IniReaderWriter(Application.StartupPath + @"\ConfigureInfo\CommunicationMode.ini").WriteValue("Language", "LanguageID", "0");
            }
        }

        [Fact]
        public void Skin_IsSavedCheckedAndReadBackAtTheNextStart()
        {
            try
            {
                using (var main = Start())
                {
                    var skin2 = Ui.Get<ToolStripMenuItem>(main, "tsiSkin2");
                    // The default skin handler is invoked by reflection with tsiSkin2 as sender.
                    // Skin 2 then becomes the checked and saved choice.
                    main.GetType().GetMethod("tsiSkinDefault_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, new object[] { skin2, EventArgs.Empty });
                    Assert.True(skin2.Checked);
                    Assert.False(Ui.Get<ToolStripMenuItem>(main, "tsiSkinDefault").Checked);
                }
                // The saved ID 2 is read back through PublicFunction and then checked again in a
                // new window.
                Assert.Equal(2, PublicFunction.ReadSkinID());
                using (var next = Start())
                    Assert.True(Ui.Get<ToolStripMenuItem>(next, "tsiSkin2").Checked);
            }
            finally
            {
                // Skin 0 is saved back whatever the outcome.
                PublicFunction.SaveSkinID(0);
            }
        }

        [Fact]
        public void Password_AcceptsOnlyTheCodeOfTheSettings()
        {
            var ini = new IniReaderWriter(Application.StartupPath + @"\ConfigureInfo\CommunicationMode.ini");
            var form = new FrmPassword();
            form.Show();
            string refused = PublicVariable.iniOthers.ReadValue("Public", "00011");
            // Both "000000" and an empty entry are refused with 00011 before the code is set.
            foreach (string tried in new[] { "000000", "" })
            {
                Ui.Get<TextBox>(form, "txtPassword").Text = tried;
                Assert.Equal(new[] { refused }, Ui.Run(() => Ui.Click(form, "btnSure_Click")));
            }
            ini.WriteValue("Password", "Code", "4711");
            try
            {
                // Spaces around the entry are ignored: " 4711 " is accepted with no message, and
                // the form is disposed.
                Ui.Get<TextBox>(form, "txtPassword").Text = " 4711 ";
                Assert.Empty(Ui.Run(() => Ui.Click(form, "btnSure_Click")));
                Assert.True(form.IsDisposed);
            }
            finally { ini.WriteValue("Password", "Code", ""); }
        }
    }
}
