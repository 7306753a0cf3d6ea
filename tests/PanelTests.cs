/*
 * Drives FrmEditDlpPanel and the dialogs it opens, then checks the database, the editor's grid,
 * the bytes GetDataForPicList builds, and what the Falcon bus devices record. Devices resets the
 * tables, the static downIndex and the interface name; each fact then opens FrmMain and an editor
 * through Editor. Dialogs are handled from Ui.Run's per-form callback: Later queues the work onto
 * the dialog's own message loop and closes the dialog, and Pump keeps messages flowing until the
 * editor's list reaches the expected size. Download and Bus together capture the download window's
 * result and only the memory writes made by that one download.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EIBA.Interop.Falcon;
using EnviorEib3._5;
using KnxCommunication;
using Xunit;

namespace EnviorEib3.Tests
{
    /// <summary>
    /// The picture panel editor (FrmEditDlpPanel) and its dialogs: basic page, picture list, saved
    /// list, packages, picture data and the download to the Falcon stand-in.
    /// </summary>
    public class PanelTests
    {
        private static string Eng(string section, string key)
        {
            return Ui.Text("Eng.ini", section, key);
        }

        /// <summary>
        /// A picture file w*h, top half black, bottom half white, loaded as the editor loads one.
        /// </summary>
        private static Image Picture(int w, int h, ImageFormat format)
        {
            // The file name encodes size and format, so calls with equal arguments rewrite one
            // file. The Image is loaded back from disk, the way the editor loads a picture.
            string path = Path.Combine(Path.GetTempPath(), "panel" + w + "x" + h + "." + format.ToString().ToLower());
            using (Bitmap b = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.White);
                    // Rows 0 to h/2-1 are filled black. For 16 by 8 that is rows 0 to 3, which
                    // produces the 0xFF and 0 bytes the frame assertions expect.
                    g.FillRectangle(Brushes.Black, 0, 0, w, h / 2);
                }
                b.Save(path, format);
            }
            return Image.FromFile(path);
        }

        private static void Pump(Func<bool> done)
        {
            // Runs the message loop every 10 ms for up to 20 seconds so that queued BeginInvoke
            // work and timers can run. The final assert fails the fact if the condition never
            // became true.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Empties the device and package tables and adds the devices "address:type:remark"; returns their ids.
        /// </summary>
        private static int[] Devices(params string[] devices)
        {
            // Clears the device and package tables and sets downIndex to 0, which the saved-list
            // fact relies on to make the editor read its list from the database. The interface
            // name is reset because one download fact changes it.
            OledbHelper.ExecuteNonQuery("delete from DeviceList");
            OledbHelper.ExecuteNonQuery("delete from BagLink");
            OledbHelper.ExecuteNonQuery("delete from BagFileList");
            FrmEditDlpPanel.downIndex = 0;
            KnxFalconCommunicate.strInterface = "USB Interface";
            // Each spec is split on ':' into address, an index into ReadDeviceType, and a remark,
            // so a remark cannot contain ':'. The ids are returned in argument order.
            return devices.Select(d => DeviceInfo.Add(d.Split(':')[0], DeviceInfo.ReadDeviceType()[int.Parse(d.Split(':')[1])], d.Split(':')[2])).ToArray();
        }

        /// <summary>
        /// Opens the editor of a device of the main window, on its picture page.
        /// </summary>
        private static FrmEditDlpPanel Editor(FrmMain main, int type, int id, string address, string remark)
        {
            // Passing the main window's grid lets a save in the editor update that grid, which the
            // basic page fact checks. The menu click then opens the picture page.
            FrmEditDlpPanel editor = new FrmEditDlpPanel(type, id, address, DeviceInfo.ReadDeviceType()[type], remark, Ui.Get<DataGridView>(main, "dgvDeviceList"));
            editor.Show();
            Ui.Click(editor, "tsmiPicDownload_Click");
            return editor;
        }

        private static DataGridView List(FrmEditDlpPanel editor)
        {
            return Ui.Get<DataGridView>(editor, "dgvDeviceList");
        }

        /// <summary>
        /// "Add picture": chooses the modes, button, page, side and single/combined in FrmAddPicList,
        /// gives every button status of the mode a picture and adds them to the list.
        /// </summary>
        private static void AddPictures(FrmEditDlpPanel editor, Image img, string showMode, string workMode, string button = null, int page = 0, int side = 0, int combin = 0)
        {
            // The starting row count lets Pump wait for exactly the rows this call adds.
            int rows = List(editor).RowCount;
            int added = 0;
            Ui.Run(() => Ui.Click(editor, "btnAddPic_Click"), DialogResult.OK, f =>
            {
                if (f is FrmAddPicList)
                    Later(f, () =>
                    {
                        Ui.Get<ComboBox>(f, "cboShowMode").SelectedItem = showMode;
                        Ui.Get<ComboBox>(f, "cboWorkMode").SelectedItem = workMode;
                        if (button != null)
                            Ui.Get<ComboBox>(f, "cboButton").SelectedItem = button;
                        Ui.Get<NumericUpDown>(f, "nuPage").Value = page;
                        Ui.Get<ComboBox>(f, "cboSide").SelectedIndex = side;
                        Ui.Get<ComboBox>(f, "cboCombin").SelectedIndex = combin;
                        // What "Choose picture" does for each status, without the file dialog.
                        foreach (PicInfo p in (List<PicInfo>)typeof(FrmAddPicList).GetField("statusList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f))
                        {
                            p.Img = img;
                            added++;
                        }
                        Ui.Click(f, "btnAdd_Click");
                    });
            });
            // Waits until the list has grown by the number of statuses that were given a picture.
            Pump(() => List(editor).RowCount == rows + added);
        }

        /// <summary>
        /// Runs action on a dialog from its message loop (so message boxes it shows are answered),
        /// then closes the dialog if it is still open.
        /// </summary>
        private static void Later(Form f, Action action)
        {
            // BeginInvoke queues the action, so it runs once the dialog is up and processing
            // messages rather than before it is shown; any message boxes it opens are then seen by
            // Ui.Run.
            f.BeginInvoke((Action)(() =>
            {
                action();
                // The dialog is closed only if the action left it open, so the click that opened
                // it can return in either case.
                if (f.Visible)
                    f.Close();
            }));
        }

        private static string[] Row(DataGridView grid, int row)
        {
            // Returns columns 1 to 5 as text. Column 0, the row number, is left out, and a null
            // cell throws.
            return new[] { 1, 2, 3, 4, 5 }.Select(c => grid[c, row].Value.ToString()).ToArray();
        }

        private static List<string> Close(FrmEditDlpPanel editor, DialogResult answer = DialogResult.No)
        {
            // The default answer No declines any question the editor asks while closing; the
            // returned texts are whatever messages it showed.
            return Ui.Run(() => editor.Close(), answer);
        }

        [Fact]
        public void BasicPage_SavesAddressAndRemark_RefusingReservedAndTakenAddresses()
        {
            int[] ids = Devices("1.1.30:7:Kitchen", "1.1.31:7:Porch", "1.1.32:3:Stairs");
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                FrmEditDlpPanel editor = Editor(main, 7, ids[0], "1.1.30", "Kitchen");
                // Only the two type 7 devices are offered, each shown as address(remark); Stairs
                // is type 3 and is not listed.
                Assert.Equal(new object[] { "1.1.30(Kitchen)", "1.1.31(Porch)" }, Ui.Get<ComboBox>(editor, "cboDeviceItems").Items.Cast<object>());
                Func<int, int, int, string, List<string>> save = (a, b, c, remark) =>
                {
                    Ui.Get<NumericUpDown>(editor, "nuAddress1").Value = a;
                    Ui.Get<NumericUpDown>(editor, "nuAddress2").Value = b;
                    Ui.Get<NumericUpDown>(editor, "nuAddress3").Value = c;
                    Ui.Get<TextBox>(editor, "txtRemark").Text = remark;
                    return Ui.Run(() => Ui.Click(editor, "btnSave_Click"));
                };
                // The address 15.15.251 is refused with 00001 and Porch's address with 00002, and
                // 1.1.30 remains stored.
                Assert.Equal(new[] { Eng("FrmEditDlpPanel", "00001") }, save(15, 15, 251, "Kitchen"));
                Assert.Equal(new[] { Eng("FrmEditDlpPanel", "00002") }, save(1, 1, 31, "Kitchen"));
                Assert.True(DeviceInfo.Exists("1.1.30"));
                // A free address is saved with its remark trimmed and the old address removed. The
                // main grid row whose column 4 holds this id then shows the new address and
                // remark, and the device combo shows the new text.
                Assert.Equal(new[] { Eng("FrmEditDlpPanel", "00004") }, save(1, 1, 33, " Kitchen east "));
                Assert.Equal("Kitchen east", DeviceInfo.GetDeviceInfobyAddress("1.1.33")[3]);
                Assert.False(DeviceInfo.Exists("1.1.30"));
                DataGridView grid = Ui.Get<DataGridView>(main, "dgvDeviceList");
                int row = Enumerable.Range(0, grid.RowCount).Single(r => grid[4, r].Value.ToString() == ids[0].ToString());
                Assert.Equal("1.1.33", grid[1, row].Value);
                Assert.Equal("Kitchen east", grid[3, row].Value);
                Assert.Equal("1.1.33(Kitchen east)", Ui.Get<ComboBox>(editor, "cboDeviceItems").Text);
                Close(editor);
            }
        }

        [Fact]
        public void PictureList_AddMoveCopyDeleteClear()
        {
            int[] ids = Devices("1.1.1:0:Hall");
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                FrmEditDlpPanel editor = Editor(main, 0, ids[0], "1.1.1", "Hall");
                DataGridView list = List(editor);
                Image img = Picture(16, 16, ImageFormat.Bmp);
                // Back adds one Background row with N/A as its button, while Dimming with Button 2
                // adds an Off row and an On row.
                AddPictures(editor, Picture(64, 32, ImageFormat.Bmp), "Back", "Work mode 1");
                AddPictures(editor, img, "Dimming", "Work mode 1", "Button 2");
                Assert.Equal(new[] { "Back", "N/A", "Work mode 1", "Background", "64*32" }, Row(list, 0));
                Assert.Equal(new[] { "Dimming", "Button 2", "Work mode 1", "Off", "16*16" }, Row(list, 1));
                Assert.Equal(new[] { "Dimming", "Button 2", "Work mode 1", "On", "16*16" }, Row(list, 2));
                Assert.True(Ui.Get<Button>(editor, "btnSaveList").Enabled);

                list.ClearSelection();
                list.Rows[2].Selected = true;
                // Moving row 2 up swaps the statuses while column 0 still numbers the rows 2 and
                // 3; moving it down restores the order.
                Ui.Click(editor, "btnUpPic_Click");
                Assert.Equal(new object[] { "On", "Off" }, new[] { list[4, 1].Value, list[4, 2].Value });
                Assert.Equal(new object[] { 2, 3 }, new[] { list[0, 1].Value, list[0, 2].Value });
                Ui.Click(editor, "btnDownPic_Click");
                Assert.Equal(new object[] { "Off", "On" }, new[] { list[4, 1].Value, list[4, 2].Value });

                // Copy the selected button's pictures to Button 3: the copies are appended and selected.
                list.ClearSelection();
                list.Rows[1].Selected = true;
                list.Rows[2].Selected = true;
                // The Button 3 item is taken from the copy menu, and the private handler is
                // invoked with that item as sender, just as a click on it would.
                ToolStripMenuItem button3 = Ui.Get<ToolStripMenuItem>(editor, "tsmiCopy").DropDownItems.Cast<ToolStripMenuItem>().Single(m => m.Text == "Button 3");
                typeof(FrmEditDlpPanel).GetMethod("tsmiButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { button3, EventArgs.Empty });
                Assert.Equal(5, list.RowCount);
                Assert.Equal(new[] { "Dimming", "Button 3", "Work mode 1", "Off", "16*16" }, Row(list, 3));
                Assert.True(list.Rows[3].Selected && list.Rows[4].Selected && !list.Rows[1].Selected);

                // Deleting removes the two selected copies; the remaining rows keep Button 2 and
                // are renumbered 1 to 3.
                Ui.Click(editor, "tsmiDeleteSelectPic_Click");
                Assert.Equal(new[] { "Button 2", "Button 2" }, new[] { list[2, 1].Value, list[2, 2].Value });
                Assert.Equal(new object[] { 1, 2, 3 }, Enumerable.Range(0, 3).Select(r => list[0, r].Value));
                list.ClearSelection();
                // With nothing selected, delete shows 00005. Clear asks with 00006: Cancel keeps
                // all 3 rows and OK empties the list.
                Assert.Equal(new[] { Eng("FrmEditDlpPanel", "00005") }, Ui.Run(() => Ui.Click(editor, "tsmiDeleteSelectPic_Click")));
                Assert.Equal(new[] { Eng("FrmEditDlpPanel", "00006") }, Ui.Run(() => Ui.Click(editor, "tsmiClearList_Click"), DialogResult.Cancel));
                Assert.Equal(3, list.RowCount);
                Ui.Run(() => Ui.Click(editor, "tsmiClearList_Click"), DialogResult.OK);
                Assert.Equal(0, list.RowCount);

                // A mode whose statuses have no picture adds nothing.
                List<string> texts = Ui.Run(() => Ui.Click(editor, "btnAddPic_Click"), DialogResult.OK, f =>
                {
                    if (f is FrmAddPicList)
                        Later(f, () =>
                        {
                            Ui.Get<ComboBox>(f, "cboShowMode").SelectedItem = "Dimming";
                            Ui.Get<ComboBox>(f, "cboWorkMode").SelectedItem = "Work mode 2";
                            Ui.Click(f, "btnAdd_Click");
                        });
                });
                Assert.Equal(new[] { Eng("FrmAddPicList", "00000") }, texts);
                Assert.Equal(0, list.RowCount);
                Close(editor);
            }
        }

        [Fact]
        public void SavedList_IsReadBackWhenTheDeviceIsOpenedAgain()
        {
            int[] ids = Devices("1.1.7:7:Kitchen");
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                FrmEditDlpPanel editor = Editor(main, 7, ids[0], "1.1.7", "Kitchen");
                // Show mode 17 adds one row and RGB adds two. For RGB, the button column reads
                // page/button/side and the work mode column reads mode/combination, here 1/Button
                // 2/Right button and Work mode 1/0.
                AddPictures(editor, Picture(32, 16, ImageFormat.Bmp), "Show mode 17", "Work mode 1");
                AddPictures(editor, Picture(32, 16, ImageFormat.Bmp), "RGB", "Work mode 1", "Button 2", 1, 1, 0);
                string[][] rows = Enumerable.Range(0, 3).Select(r => Row(List(editor), r)).ToArray();
                Assert.Equal(new[] { "RGB", "1/Button 2/Right button", "Work mode 1/0", "Off", "32*16" }, rows[1]);
                // Saving disables btnSaveList, and closing afterwards asks nothing.
                Ui.Click(editor, "btnSaveList_Click");
                Assert.False(Ui.Get<Button>(editor, "btnSaveList").Enabled);
                Assert.Empty(Close(editor));

                FrmEditDlpPanel.downIndex = 0; // as in a new run of the program: the list comes from the database
                editor = Editor(main, 7, ids[0], "1.1.7", "Kitchen");
                // With downIndex at 0 the rows come back from the database, so Pump waits until
                // all three are present.
                Pump(() => List(editor).RowCount == 3);
                Assert.Equal(rows, Enumerable.Range(0, 3).Select(r => Row(List(editor), r)).ToArray());
                // Column 6 holds the picture. Pixel (0, 0) lies in the black top half and (0, 15)
                // in the white bottom half of the 32 by 16 image.
                Assert.Equal(Color.Black.ToArgb(), ((Bitmap)List(editor)[6, 1].Value).GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)List(editor)[6, 1].Value).GetPixel(0, 15).ToArgb());
                Assert.False(Ui.Get<Button>(editor, "btnSaveList").Enabled);
                Close(editor);
            }
        }

        [Fact]
        public void SwitchingDevice_AsksToSaveTheListOfTheDeviceLeft()
        {
            int[] ids = Devices("1.1.7:7:Kitchen", "1.1.17:7:Porch");
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                FrmEditDlpPanel editor = Editor(main, 7, ids[0], "1.1.7", "Kitchen");
                AddPictures(editor, Picture(32, 16, ImageFormat.Bmp), "Show mode 18", "Work mode 1");
                // Changing the device while the list is unsaved shows 00000, formatted with the
                // address being left. With Ui.Run's default answer, Kitchen's list is stored as a
                // BagLink row of type 1 under its id, holding one file.
                List<string> texts = Ui.Run(() => Ui.Get<ComboBox>(editor, "cboDeviceItems").SelectedItem = "1.1.17(Porch)");
                Assert.Equal(new[] { string.Format(Eng("FrmEditDlpPanel", "00000"), "1.1.7") }, texts);
                object bag = OledbHelper.ExecuteScalar("select ID from BagLink where BagType=1 and Address='" + ids[0] + "'");
                Assert.Single(DeviceInfo.ShowBagFileForDatabase(Convert.ToInt32(bag), 7, false));
                // Reopening the picture page, now for Porch, shows an empty list.
                Ui.Click(editor, "tsmiPicDownload_Click");
                Assert.Equal(0, List(editor).RowCount);
                Close(editor);
            }
        }

        [Fact]
        public void Package_IsStoredUnderItsNameAndAddedBackThroughBagManage()
        {
            int[] ids = Devices("1.1.11:11:Bedroom");
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                FrmEditDlpPanel editor = Editor(main, 11, ids[0], "1.1.11", "Bedroom");
                DataGridView list = List(editor);
                AddPictures(editor, Picture(24, 16, ImageFormat.Bmp), "RGB", "Work mode 1", "Button 3", 2, 0, 1);
                // With side 0 the button column has no side part, and combination 1 shows as Work
                // mode 1/1.
                Assert.Equal(new[] { "RGB", "2/Button 3", "Work mode 1/1", "Off", "24*16" }, Row(list, 0));
                string[][] rows = Enumerable.Range(0, 2).Select(r => Row(list, r)).ToArray();
                list.SelectAll();
                // All rows are packaged under the name typed into FrmInputBagName, which the
                // editor reports with 00007; the list is then cleared.
                List<string> texts = Ui.Run(() => Ui.Click(editor, "tsmiBagSelectPic_Click"), DialogResult.OK, f =>
                {
                    if (f is FrmInputBagName)
                        Later(f, () =>
                        {
                            Ui.Get<TextBox>(f, "txtBagName").Text = "Bedroom RGB";
                            Ui.Click(f, "btnOK_Click");
                        });
                });
                Assert.Equal(new[] { Eng("FrmEditDlpPanel", "00007") }, texts);
                Ui.Run(() => Ui.Click(editor, "tsmiClearList_Click"), DialogResult.OK);

                int shown = 0;
                // In FrmBagManage the package is selected by name and its two pictures are
                // counted. Adding them puts the same rows back in the list, column 8 shows device
                // type 11, and the list counts as unsaved again.
                Ui.Run(() => Ui.Click(editor, "tsmiBagManage_Click"), DialogResult.OK, f =>
                {
                    if (f is FrmBagManage)
                        Later(f, () =>
                        {
                            DataGridView bags = Ui.Get<DataGridView>(f, "dgvBagList");
                            bags.CurrentCell = bags[1, Enumerable.Range(0, bags.RowCount).First(r => bags[1, r].Value.ToString() == "Bedroom RGB")];
                            shown = Ui.Get<DataGridView>(f, "dgvPicList").RowCount;
                            Ui.Click(f, "btnAddToList_Click");
                        });
                });
                Assert.Equal(2, shown);
                Pump(() => list.RowCount == 2);
                Assert.Equal(rows, Enumerable.Range(0, 2).Select(r => Row(list, r)).ToArray());
                Assert.Equal("11", list[8, 0].Value.ToString());
                Assert.True(Ui.Get<Button>(editor, "btnSaveList").Enabled);
                Close(editor);
            }
        }

        [Fact]
        public void PackageAll_StoresEveryPictureOfTheList()
        {
            int[] ids = Devices("1.1.1:0:Hall");
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                FrmEditDlpPanel editor = Editor(main, 0, ids[0], "1.1.1", "Hall");
                bool asked = false;
                Func<List<string>> packageAll = () => Ui.Run(() => Ui.Click(editor, "tsmiBagAll_Click"), DialogResult.OK, f =>
                {
                    if (f is FrmInputBagName)
                        Later(f, () =>
                        {
                            asked = true;
                            Ui.Get<TextBox>(f, "txtBagName").Text = "Hall all";
                            Ui.Click(f, "btnOK_Click");
                        });
                });
                // Packaging an empty list shows no message and never asks for a name.
                Assert.Empty(packageAll());
                Assert.False(asked);
                AddPictures(editor, Picture(64, 32, ImageFormat.Bmp), "Back", "Work mode 1");
                AddPictures(editor, Picture(16, 16, ImageFormat.Bmp), "Dimming", "Work mode 1", "Button 2");
                // With three rows in the list, all three are stored as files under Hall all.
                Assert.Equal(new[] { Eng("FrmEditDlpPanel", "00007") }, packageAll());
                object bag = OledbHelper.ExecuteScalar("select ID from BagLink where BagName='Hall all'");
                Assert.Equal(3, DeviceInfo.ShowBagFileForDatabase(Convert.ToInt32(bag), 0, false).Count);
                Close(editor);
            }
        }

        [Fact]
        public void NewPictureByDoubleClickNeedsSaving_FailedPackageIsNotReportedSaved()
        {
            int[] ids = Devices("1.1.1:0:Hall");
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                FrmEditDlpPanel editor = Editor(main, 0, ids[0], "1.1.1", "Hall");
                DataGridView list = List(editor);
                AddPictures(editor, Picture(64, 32, ImageFormat.Bmp), "Back", "Work mode 1");
                // Saving here disables btnSaveList, so its later enabled state comes from the
                // picture change.
                Ui.Click(editor, "btnSaveList_Click");
                // Double click on the row, then a new picture file in the file dialog.
                Picture(16, 16, ImageFormat.Bmp);
                OpenFileDialog dialog = Ui.Get<OpenFileDialog>(editor, "ofdPic");
                Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                // The private double-click handler is invoked for column 6 of row 0. The file
                // dialog it opens is answered through FileDialog's non-public fields, and the
                // row's picture becomes 16 pixels wide.
                Ui.Run(() => typeof(FrmEditDlpPanel).GetMethod("dgvDeviceList_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(editor, new object[] { list, new DataGridViewCellEventArgs(6, 0) }), onForm: f =>
                    {
                        ((ComboBox)field("fileNameComboBox")).Text = Path.Combine(Path.GetTempPath(), "panel16x16.bmp");
                        ((Button)field("openSaveButton")).PerformClick();
                    });
                Assert.Equal(16, ((Image)list[6, 0].Value).Width);
                Assert.True(Ui.Get<Button>(editor, "btnSaveList").Enabled);

                // A row that cannot be read (its status cell emptied) makes the package fail: no "saved".
                list[4, 0].Value = null;
                // Packaging the selection with the emptied status cell must not end with the 00007
                // saved message.
                list.SelectAll();
                List<string> texts = Ui.Run(() => Ui.Click(editor, "tsmiBagSelectPic_Click"), DialogResult.OK, f =>
                {
                    if (f is FrmInputBagName)
                        Later(f, () =>
                        {
                            Ui.Get<TextBox>(f, "txtBagName").Text = "Hall broken";
                            Ui.Click(f, "btnOK_Click");
                        });
                });
                Assert.DoesNotContain(Eng("FrmEditDlpPanel", "00007"), texts);
                Close(editor);
            }
        }

        [Fact]
        public void GetDataForPicList_BuildsTheFramesOfEachPictureFormat()
        {
            Image img = Picture(16, 8, ImageFormat.Bmp);
            Func<int, int, PicInfo> pic = (mode, position) => new PicInfo { Mode = mode, ImagPosition = position, Img = img, Width = 16, Height = 8 };
            // Types 0, 3 and 5: 8 pixels a byte across, each strip top to bottom; Dimming adds the button in hundreds.
            PicInfo dimming = pic(1, 3);
            dimming.ButtonID = 2;
            // The Back picture keeps position 1, and Dimming's position 3 with button 2 becomes
            // 203. Each 16 by 8 picture gives two 12-byte lines, one per 8-pixel-wide strip: a
            // 4-byte header followed by 8 row bytes, 0xFF for the 4 black rows and 0 for the 4
            // white ones. The second line's header carries 0xFF 0xF8 where the first has 0 0.
            byte[] data = DeviceInfo.GetDataForPicList(0, pic(0, 1), dimming);
            byte[] rows = { 0xFF, 0xFF, 0xFF, 0xFF, 0, 0, 0, 0 };
            Assert.Equal(new byte[] { 0, 1, 0, 0 }.Concat(rows).Concat(new byte[] { 0, 1, 0xFF, 0xF8 }).Concat(rows)
                .Concat(new byte[] { 0, 203, 0, 0 }).Concat(rows).Concat(new byte[] { 0, 203, 0xFF, 0xF8 }).Concat(rows), data);
            // Type 5 produces the same bytes as type 0.
            Assert.Equal(data, DeviceInfo.GetDataForPicList(5, pic(0, 1), dimming));

            // Types 7, 10 and 11: 8 pixels a byte down, bottom pixel highest; RGB adds page, button and side.
            Func<uint, int, int, int, int, PicInfo> rgb = (type, page, button, side, combin) =>
            {
                PicInfo p = pic(20, 2);
                p.DeviceType = type; p.PageID = page; p.ButtonID = button; p.LeftorRight = side; p.SingleorCombin = combin;
                return p;
            };
            PicInfo[] pics = { pic(17, 1), rgb(7, 1, 1, 1, 0), rgb(7, 1, 1, 1, 1), rgb(11, 1, 2, 0, 0), rgb(11, 3, 4, 0, 0) };
            // Each picture gives 24 bytes: two 12-byte lines holding its 16 columns, one byte per
            // column. With the top 4 pixels black and the bottom pixel as the highest bit, every
            // column byte is 0x0F.
            data = DeviceInfo.GetDataForPicList(7, pics);
            Assert.Equal(pics.Length * 24, data.Length);
            // The first two bytes of each picture are its position: 1 for the show mode 17
            // picture, then 310, 302, 502 and 410 for the RGB inputs in order.
            Assert.Equal(new[] { 1, 310, 302, 502, 410 }, Enumerable.Range(0, pics.Length).Select(i => data[i * 24] * 256 + data[i * 24 + 1]));
            Assert.All(Enumerable.Range(0, pics.Length * 2), i => Assert.Equal(Enumerable.Repeat((byte)0x0F, 8), data.Skip(i * 12 + 4).Take(8)));
            // Bytes 14 and 15 are the header of the first picture's second line, and they carry
            // the same 0xFF 0xF8 as the other formats.
            Assert.Equal(new byte[] { 0xFF, 0xF8 }, data.Skip(14).Take(2));

            // Type 8 sends the colour pictures themselves (KnxFalconCommunicate), no data.
            Assert.Empty(DeviceInfo.GetDataForPicList(8, pic(26, 1)));
        }

        /// <summary>
        /// "Download picture" on the editor; returns the messages shown and the download window's result text.
        /// </summary>
        private static List<string> Download(FrmEditDlpPanel editor, out string result)
        {
            string text = null;
            List<string> texts = Ui.Run(() => Ui.Click(editor, "btnDownlaodPicAll_Click"), DialogResult.OK, f =>
            {
                if (!(f is FrmDownloadShow))
                    return;
                // Fully qualified because System.Threading, also imported, has its own Timer. The
                // WinForms one ticks on the UI thread and can read the window's controls until
                // btnExit becomes enabled.
                System.Windows.Forms.Timer done = new System.Windows.Forms.Timer { Interval = 50 };
                done.Tick += (s, e) =>
                {
                    if (!Ui.Get<Button>(f, "btnExit").Enabled)
                        return;
                    done.Dispose();
                    text = Ui.Get<Label>(f, "lblDownloadResult").Text;
                    f.Close();
                };
                done.Start();
            });
            // result stays null if no download window appeared.
            result = text;
            return texts;
        }

        private static FalconDevice Bus(string address)
        {
            FalconDevice device = FalconBus.FindDevice(address);
            // Clears the recorded writes under FalconBus.SyncRoot, so only writes made after this
            // call are counted and the clear does not overlap a write being recorded.
            lock (FalconBus.SyncRoot)
                device.MemoryWrites.Clear();
            return device;
        }

        [Fact]
        public void Download_WritesThePictureDataToTheDeviceAndResetsIt()
        {
            int[] ids = Devices("1.1.7:7:Kitchen");
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                FrmEditDlpPanel editor = Editor(main, 7, ids[0], "1.1.7", "Kitchen");
                AddPictures(editor, Picture(32, 16, ImageFormat.Bmp), "RGB", "Work mode 1", "Button 2", 1, 1, 0);
                // The expected bytes are built from rows 0 and 1 before the download, using
                // GetDataForPicList, and are then compared with what the device received.
                byte[] data = DeviceInfo.GetDataForPicList(7, editor.GetPicList(new List<int> { 0, 1 }).ToArray());
                FalconDevice device = Bus("1.1.7");
                int resets = device.ResetCount;
                string result;
                Assert.Empty(Download(editor, out result));
                Assert.Equal(Eng("FrmDownloadShow", "00001"), result);
                Assert.All(device.MemoryWrites, w => Assert.Equal(0x5000, w.Key));
                // Taken in order, the writes at 0x5000 add up to exactly that data, with no other
                // writes.
                Assert.Equal(data, device.MemoryWrites.SelectMany(w => w.Value));
                // Off and On of page 1, button 2, right side: position 1 and 2 + (1*2+1)*100 + 8.
                Assert.Equal(new[] { 309, 310 }, new[] { 0, data.Length / 2 }.Select(i => data[i] * 256 + data[i + 1]));
                Assert.Equal(resets + 1, device.ResetCount);
                Close(editor);
            }
        }

        [Fact]
        public void Download_IsRefusedForAnotherTypeOfDeviceAndFailsWhenTheInterfaceCannotBeOpened()
        {
            // 1.1.10 on the bus is a type 10 panel.
            int[] ids = Devices("1.1.10:7:Kitchen");
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                FrmEditDlpPanel editor = Editor(main, 7, ids[0], "1.1.10", "Kitchen");
                AddPictures(editor, Picture(32, 16, ImageFormat.Bmp), "Show mode 19", "Work mode 1");
                FalconDevice device = Bus("1.1.10");
                string result;
                // The device on the bus at 1.1.10 is a different type from the stored type 7.
                // Public 00013 is shown followed by 00000, the window reports 00000, and nothing
                // is written.
                Assert.Equal(new[] { Eng("Public", "00013"), Eng("FrmDownloadShow", "00000") }, Download(editor, out result));
                Assert.Equal(Eng("FrmDownloadShow", "00000"), result);
                Assert.Empty(device.MemoryWrites);

                // An interface name that cannot be opened fails with 00000 alone and writes
                // nothing. The static name is restored afterwards because other facts use it.
                KnxFalconCommunicate.strInterface = "USB Interface (unplugged)";
                Assert.Equal(new[] { Eng("FrmDownloadShow", "00000") }, Download(editor, out result));
                Assert.Empty(device.MemoryWrites);
                KnxFalconCommunicate.strInterface = "USB Interface";
                Close(editor);
            }
        }
    }
}
