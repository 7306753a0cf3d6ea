/*
 * Drives the MPTLC editor through the main window and checks what it shows, stores and downloads.
 * Start seeds the database with two type 6 devices and opens FrmMain. Edit selects one device's
 * grid row, clicks the edit command, and uses a single Ui.Run callback to drive the editor, answer
 * its picture file dialog and wait out any download window. Replace, BlackSquare and Row are the
 * pieces the facts combine to change one picture slot and to read a grid row back as plain values.
 * Every fact begins with Start, so earlier facts leave nothing behind in either table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EIBA.Interop.Falcon;
using EnviorEib3._5;
using Xunit;

namespace EnviorEib3.Tests
{
    /// <summary>
    /// The MPTLC editor (device type 6) as the main window opens it.
    /// </summary>
    public class MptlcTests
    {
        /// <summary>
        /// Both tables are emptied and the connection name is written before FrmMain is built, so
        /// the window loads only these two devices and that interface setting. Both devices are
        /// registered as type 6 even though 1.1.5 is the one the download fact expects to fail. The
        /// delete fact shows that the main grid lists 1.1.5 in row 0 and 1.1.6 in row 1.
        /// </summary>
        private static FrmMain Start()
        {
            OledbHelper.ExecuteNonQuery("delete from DeviceList");
            OledbHelper.ExecuteNonQuery("delete from ImageListForMPTLC");
            new IniReaderWriter(Application.StartupPath + @"\ConfigureInfo\CommunicationMode.ini").WriteValue("Connection", "Name", "USB Interface");
            DeviceInfo.Add("1.1.6", DeviceInfo.ReadDeviceType()[6], "hall");
            DeviceInfo.Add("1.1.5", DeviceInfo.ReadDeviceType()[6], "wrong");
            var main = new FrmMain();
            main.Show();
            return main;
        }

        private static DataGridView Grid(Form form, string name = "dgvDeviceList")
        {
            return Ui.Get<DataGridView>(form, name);
        }

        /// <summary>
        /// Opens the editor of the main grid's row at address, hands it to drive and closes it.
        /// A file dialog is answered with file; a download window is closed once its result shows,
        /// and that result is added to the returned texts after the message boxes.
        /// </summary>
        private static List<string> Edit(FrmMain main, string address, Action<FrmMPTLC> drive, string file = null)
        {
            var grid = Grid(main);
            // If several rows match, the last one becomes current; if none matches, the current
            // cell is left unchanged.
            for (int i = 0; i < grid.RowCount; i++)
                if (grid[1, i].Value.ToString() == address)
                    grid.CurrentCell = grid[1, i];
            // Stays null until the editor form appears. The file dialog branch reads it, so a file
            // dialog shown before the editor would find no editor to take ofdPic from.
            FrmMPTLC editor = null;
            var results = new List<string>();
            // Ui.Run answers message boxes with DialogResult.OK and calls the callback for each
            // form that opens during the click; the list it returns holds the texts shown.
            var texts = Ui.Run(() => Ui.Click(main, "tsiEditDevice_Click"), DialogResult.OK, f =>
            {
                // The editor is driven and closed inside the callback, so by the time Ui.Run
                // returns the editor is gone and the main grid shows its closed state.
                if (f is FrmMPTLC)
                {
                    editor = (FrmMPTLC)f;
                    drive(editor);
                    editor.Close();
                }
                else if (f is FrmDownloadShow)
                {
                    // This is the WinForms timer, which ticks on the UI thread and may read the
                    // window's controls. It polls every 50 ms and treats an enabled btnExit as the
                    // end of the download.
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (s, e) =>
                    {
                        if (!Ui.Get<Button>(f, "btnExit").Enabled)
                            return;
                        timer.Dispose();
                        // The result label is collected separately and appended after the message
                        // texts, so callers see the messages first and the download result last.
                        results.Add(Ui.Get<Label>(f, "lblDownloadResult").Text);
                        f.Close();
                    };
                    timer.Start();
                }
                else
                {
                    // Any form other than the editor or the download window is taken to be the
                    // editor's picture dialog. The file name is typed into the dialog's private
                    // combo box and its open button is pressed, which selects file without user
                    // input.
                    var dialog = Ui.Get<OpenFileDialog>(editor, "ofdPic");
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = file;
                    Field<Button>(dialog, "openSaveButton").PerformClick();
                }
            });
            texts.AddRange(results);
            return texts;
        }

        private static T Field<T>(FileDialog dialog, string name)
        {
            // Reads a non-public instance field declared on FileDialog. GetField returns null for
            // an unknown name, and GetValue then throws.
            return (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        /// <summary>
        /// Picks work mode mode (0-based), button and picture row, then replaces that picture with file.
        /// </summary>
        private static void Replace(FrmMPTLC f, int mode, int button, int row)
        {
            // Mode and button are set first because together they choose which picture list the
            // grid shows. The current cell in column 1 then picks the row btnReplace acts on, and
            // Edit answers the file dialog it opens with its file argument.
            Ui.Get<ComboBox>(f, "cboWorkMode").SelectedIndex = mode;
            Ui.Get<ComboBox>(f, "cboButton").SelectedIndex = button;
            Grid(f, "dgvPicList").CurrentCell = Grid(f, "dgvPicList")[1, row];
            Ui.Click(f, "btnReplace_Click");
        }

        private static string BlackSquare()
        {
            // Each call overwrites the same temp path. The image is 48 by 48 to match the editor's
            // 48*48 picture size, so Row's centre pixel (24, 24) falls inside it and reads black.
            string file = Path.Combine(Path.GetTempPath(), "mptlc_black.bmp");
            using (var bmp = new Bitmap(48, 48))
            {
                using (var g = Graphics.FromImage(bmp))
                    g.Clear(Color.Black);
                bmp.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            return file;
        }

        private static object[] Row(FrmMPTLC f, int row)
        {
            var grid = Grid(f, "dgvPicList");
            var pic = (Image)grid[4, row].Value;
            // Returns the picture name, its size text, whether column 3 holds a value, and either
            // the ARGB of pixel (24, 24) in hex or "none" when there is no picture. Color.Black
            // comes out as FF000000.
            return new object[] { grid[1, row].Value, grid[2, row].Value, grid[3, row].Value != null, pic == null ? "none" : ((Bitmap)pic).GetPixel(24, 24).ToArgb().ToString("X") };
        }

        [Fact]
        public void Open_ListsWorkModesButtonsAndTemplatePicturesAndMarksTheRowWhileOpen()
        {
            using (var main = Start())
            {
                Edit(main, "1.1.6", f =>
                {
                    // Fourteen work modes and two buttons are offered, and both picture rows of
                    // the default selection start with no picture.
                    var modes = Ui.Get<ComboBox>(f, "cboWorkMode").Items.Cast<string>().ToList();
                    Assert.Equal(Enumerable.Range(1, 14).Select(i => "Work mode " + i), modes);
                    Assert.Equal(new[] { "Button 1", "Button 2" }, Ui.Get<ComboBox>(f, "cboButton").Items.Cast<string>());
                    Assert.Equal("48*48", Ui.Get<Label>(f, "lblSizeValue").Text);
                    Assert.Equal(new object[] { "Picture 1", "48*48", true, "none" }, Row(f, 0));
                    Assert.Equal(new object[] { "Picture 2", "48*48", true, "none" }, Row(f, 1));
                    // Column 5 of the main grid is true only on 1.1.6's row while its editor is
                    // open; after Edit closes the editor, both rows read false again.
                    Assert.Equal(new object[] { false, true }, new[] { Grid(main)[5, 0].Value, Grid(main)[5, 1].Value });
                    Assert.StartsWith(Ui.Text("Eng.ini", "FrmMPTLC", "FrmMPTLC"), f.Text);
                });
                Assert.Equal(new object[] { false, false }, new[] { Grid(main)[5, 0].Value, Grid(main)[5, 1].Value });
            }
        }

        [Fact]
        public void ReplacedPicture_IsKeptForThisDeviceButtonAndSlotOnly()
        {
            string file = BlackSquare();
            using (var main = Start())
            {
                Edit(main, "1.1.6", f =>
                {
                    // Work mode index 1, Button 2 and picture row 1 are replaced; only that row
                    // turns black.
                    Replace(f, 1, 1, 1);
                    Assert.Equal(new object[] { "Picture 2", "48*48", true, "FF000000" }, Row(f, 1));
                }, file);
                Edit(main, "1.1.6", f => Replace(f, 1, 1, 1), file);   // again: the slot keeps one picture
                // The reopened editor reads the slot back from storage. Only mode 1, button 1
                // (0-based), row 1 is black; the other row of that button, the same row of button
                // 0 and the same button in mode 0 all stay empty.
                Edit(main, "1.1.6", f =>
                {
                    Ui.Get<ComboBox>(f, "cboWorkMode").SelectedIndex = 1;
                    Ui.Get<ComboBox>(f, "cboButton").SelectedIndex = 1;
                    Assert.Equal(new object[] { "Picture 2", "48*48", true, "FF000000" }, Row(f, 1));
                    Assert.Equal("none", Row(f, 0)[3]);
                    Ui.Get<ComboBox>(f, "cboButton").SelectedIndex = 0;
                    Assert.Equal("none", Row(f, 1)[3]);
                    Ui.Get<ComboBox>(f, "cboWorkMode").SelectedIndex = 0;
                    Ui.Get<ComboBox>(f, "cboButton").SelectedIndex = 1;
                    Assert.Equal("none", Row(f, 1)[3]);
                });
                // The same slot on the other device is empty, so pictures are stored per device.
                Edit(main, "1.1.5", f =>
                {
                    Ui.Get<ComboBox>(f, "cboWorkMode").SelectedIndex = 1;
                    Ui.Get<ComboBox>(f, "cboButton").SelectedIndex = 1;
                    Assert.Equal("none", Row(f, 1)[3]);
                });
                // Column 0 of the device info is the device id.
                int id = Convert.ToInt32(DeviceInfo.GetDeviceInfobyAddress("1.1.6")[0]);
                // A count of 1 after two replacements shows that the second replacement overwrote
                // the stored picture rather than adding another. That entry is named Picture 2,
                // has ImageID and ImagPosition 2, and is 48 pixels wide.
                var own = DeviceInfo.ShowButtonStatusListForMPLC(2, 0, 1, 1, id);
                Assert.Equal(new object[] { 1, "Picture 2", 2, 2, 48 }, new object[] { own.Count, own[0].Remark, own[0].ImageID, own[0].ImagPosition, own[0].Img.Width });
            }
        }

        [Fact]
        public void Download_WritesEveryPictureOfTheWorkModeAndRefusesAWrongDevice()
        {
            string file = BlackSquare();
            using (var main = Start())
            {
                FalconDevice device = FalconBus.FindDevice("1.1.6");
                // Both counts are taken before the download, so only the writes and reset the
                // download itself makes are checked.
                int before = device.MemoryWrites.Count, resets = device.ResetCount;
                var texts = Edit(main, "1.1.6", f =>
                {
                    // Work mode 0, Button 2, picture row 0 is made black; the download then sends
                    // all four pictures of mode 0, two per button.
                    Replace(f, 0, 1, 0);
                    Ui.Click(f, "btnDownload_Click");
                }, file);
                // No message box appears; the only text is the download window's success result.
                Assert.Equal(new[] { Ui.Text("Eng.ini", "FrmDownloadShow", "00001") }, texts);
                var writes = device.MemoryWrites.Skip(before).ToList();
                Assert.All(writes, w => Assert.Equal(0x5000, w.Key));
                // One "MPTLC" header per picture: position (high, low), then length 432 (1, 176).
                var heads = writes.Where(w => w.Value.Length == 9 && w.Value[0] == 77).Select(w => string.Join(" ", w.Value)).ToList();
                // Positions 1 and 2 belong to button 1's pictures and 101 and 102 to button 2's;
                // the length bytes give 1*256+176 = 432.
                Assert.Equal(new[] { "77 80 84 76 67 0 1 1 176", "77 80 84 76 67 0 2 1 176", "77 80 84 76 67 0 101 1 176", "77 80 84 76 67 0 102 1 176" }, heads);
                var data = writes.Where(w => !(w.Value.Length == 9 && w.Value[0] == 77)).ToList();
                // Each write that is not a header starts with a count byte equal to the number of
                // bytes after it.
                Assert.All(data, w => Assert.Equal(w.Value.Length - 1, w.Value[0]));
                // Each picture takes 432 bytes. 48*48 pixels at one bit each make 288 picture
                // bytes, which is 36 lines of 8, and with 4 header bytes per line that gives 36*12
                // = 432.
                Assert.Equal(4 * 432, data.Sum(w => w.Value.Length - 1));
                // Each 12-byte line is 4 header bytes and 8 picture bytes; only the replaced picture
                // (button 2, picture 1: the third block) is black.
                var bytes = data.SelectMany(w => w.Value.Skip(1)).ToArray();
                // For picture k, this gathers the 8 picture bytes of each of its 36 lines; Single
                // throws unless they are all one value.
                Func<int, int> pixels = k => Enumerable.Range(0, 36).SelectMany(line => bytes.Skip(k * 432 + line * 12 + 4).Take(8)).Distinct().Single();
                // The black picture sends 255 in every byte and the empty pictures send 0.
                Assert.Equal(new[] { 0, 0, 255, 0 }, Enumerable.Range(0, 4).Select(pixels));
                // Exactly one reset follows a successful download.
                Assert.Equal(resets + 1, device.ResetCount);

                // A device that does not answer at 19752, and one that answers with another type's signature.
                Assert.Equal(new[] { Ui.Text("Eng.ini", "FrmDownloadShow", "00000"), Ui.Text("Eng.ini", "FrmDownloadShow", "00000") },
                    Edit(main, "1.1.5", f => Ui.Click(f, "btnDownload_Click")));
                // The bytes are placed directly in 1.1.5's memory at 19752 so the device now gives
                // an answer there. The write count is read after that write, so only writes made
                // by the download could raise it.
                FalconDevice wrong = FalconBus.FindDevice("1.1.5");
                wrong.WriteMemory(19752, new byte[] { 0x01, 0x21, 0x30, 0x10, 0x00 });
                int wrongBefore = wrong.MemoryWrites.Count;
                // The Public 00013 message is among the texts, and the next assertion shows
                // nothing was written to the device.
                Assert.Contains(Ui.Text("Eng.ini", "Public", "00013"), Edit(main, "1.1.5", f => Ui.Click(f, "btnDownload_Click")));
                Assert.Equal(wrongBefore, wrong.MemoryWrites.Count);
            }
        }

        [Fact]
        public void Save_RefusesTheReservedAndATakenAddressAndUpdatesTheMainGrid()
        {
            using (var main = Start())
            {
                // Each call reads row 0's address afresh, so the lambda keeps opening the same
                // device even after its address changes. At the start row 0 is 1.1.5.
                Func<int, int, int, string, List<string>> save = (a, b, c, remark) => Edit(main, Grid(main)[1, 0].Value.ToString(), f =>
                {
                    Ui.Get<NumericUpDown>(f, "nuAddress1").Value = a;
                    Ui.Get<NumericUpDown>(f, "nuAddress2").Value = b;
                    Ui.Get<NumericUpDown>(f, "nuAddress3").Value = c;
                    Ui.Get<TextBox>(f, "txtRemark").Text = remark;
                    Ui.Click(f, "btnSave_Click");
                });
                // The address 15.15.251 is refused with 00000, and 1.1.6, which the other device
                // holds, is refused with 00001; after both refusals 1.1.5 is still stored.
                Assert.Equal(new[] { Ui.Text("Eng.ini", "FrmMPTLC", "00000") }, save(15, 15, 251, "x"));
                Assert.Equal(new[] { Ui.Text("Eng.ini", "FrmMPTLC", "00001") }, save(1, 1, 6, "x"));
                Assert.True(DeviceInfo.Exists("1.1.5"));
                // 1.1.9 is free, so the editor reports 00003. The main grid row and the database
                // take the new address and remark, and 1.1.5 no longer exists.
                Assert.Equal(new[] { Ui.Text("Eng.ini", "FrmMPTLC", "00003") }, save(1, 1, 9, "lobby"));
                Assert.Equal(new object[] { "1.1.9", "lobby" }, new[] { Grid(main)[1, 0].Value, Grid(main)[3, 0].Value });
                Assert.Equal("lobby", DeviceInfo.GetDeviceInfobyAddress("1.1.9")[3]);
                Assert.False(DeviceInfo.Exists("1.1.5"));
            }
        }

        [Fact]
        public void DeleteFromTheMainWindow_RemovesTheDevicesPicturesOnly()
        {
            string file = BlackSquare();
            using (var main = Start())
            {
                // Each device is given a stored picture, so the image table holds pictures of both
                // before the delete.
                Edit(main, "1.1.6", f => Replace(f, 0, 0, 0), file);
                Edit(main, "1.1.5", f => Replace(f, 0, 0, 0), file);
                // The delete acts on the current row, which the next line confirms is 1.1.6.
                Grid(main).CurrentCell = Grid(main)[1, 1];
                Assert.Equal("1.1.6", Grid(main)[1, 1].Value);
                Ui.Run(() => Ui.Click(main, "tsiCmsDelete_Click"));
                Assert.False(DeviceInfo.Exists("1.1.6"));
                Assert.Equal(1, Grid(main).RowCount);
                // The one picture left belongs to 1.1.5, found by its DeviceIndex matching that
                // device's id, so the delete removed only the deleted device's pictures.
                Assert.Equal(1, Convert.ToInt32(OledbHelper.ExecuteScalar("select count(*) from ImageListForMPTLC")));
                Assert.Equal(DeviceInfo.GetDeviceInfobyAddress("1.1.5")[0], OledbHelper.ExecuteScalar("select DeviceIndex from ImageListForMPTLC").ToString());
            }
        }
    }
}
