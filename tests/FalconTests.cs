/*
 * Drives the Falcon-based parts of the program through their forms: the communication dialog that
 * lists, tests and applies an interface, the serial number form with its history in MACList, and
 * KnxFalconCommunicate downloads to devices on FalconBus. Reset puts back state that tests share:
 * English message texts, default Falcon settings, device 15.15.255's "0.11" bytes, an empty
 * history and the static interface name. Expected messages come from the language file through
 * Msg, so assertions follow its texts rather than fixed strings. Download starts a download and
 * pumps the message loop until its result event arrives or ten seconds pass.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EIBA.Interop.Falcon;
using EnviorEib3._5;
using KnxCommunication;
using Xunit;

namespace EnviorEib3.Tests
{
    /// <summary>
    /// Jobs 6 and 7: the Falcon interface dialog, the serial number tool and its history, and the
    /// interface and type check of the Falcon download, on the Falcon stand-in (Falcon.ini).
    /// </summary>
    public class FalconTests
    {
        /// <summary>
        /// The settings file that stores the applied interface name under [Connection] Name. Tests
        /// that change it either write a known value or restore the old one.
        /// </summary>
        private static readonly string ConfigFile = Path.Combine(Application.StartupPath, "ConfigureInfo", "CommunicationMode.ini");

        private static string Msg(string section, string key)
        {
            // Reads from whichever language file Reset last loaded, so after Reset Msg gives the
            // English texts.
            return PublicVariable.iniOthers.ReadValue(section, key);
        }

        /// <summary>
        /// Device 15.15.255 back to its serial of Falcon.ini, an empty history, and the given interface.
        /// </summary>
        private static void Reset(string strInterface)
        {
            PublicVariable.iniOthers = new IniReaderWriter(Path.Combine(Application.StartupPath, "Language", "Eng.ini"));
            FalconSettings.SaveDefault("USB Interface");
            // Serial bytes 00 00 00 00 01 1A, that is 0x11A = 282, are what the Read button shows
            // before any write.
            FalconBus.FindDevice("15.15.255").Properties["0.11"] = new byte[] { 0, 0, 0, 0, 1, 0x1A };
            // Empties the serial history, so each test counts only its own rows.
            OledbHelper.ExecuteNonQuery("delete from MACList");
            // strInterface is static and shared by every test, so each test sets it through Reset.
            KnxFalconCommunicate.strInterface = strInterface;
        }

        /// <summary>
        /// Returns the form already shown, with address a.b.c in its three boxes. Callers dispose
        /// it.
        /// </summary>
        private static FrmSequence OpenSequence(decimal a, decimal b, decimal c)
        {
            var frm = new FrmSequence();
            frm.Show();
            Ui.Get<NumericUpDown>(frm, "nuAddress1").Value = a;
            Ui.Get<NumericUpDown>(frm, "nuAddress2").Value = b;
            Ui.Get<NumericUpDown>(frm, "nuAddress3").Value = c;
            return frm;
        }

        private static List<string[]> HistoryRows(FrmSequence frm)
        {
            var rows = new List<string[]>();
            // The list button opens a form. Its dgvMACList rows are copied as strings, one array
            // per row, before that form is closed.
            Ui.Run(() => Ui.Click(frm, "btnList_Click"), onForm: f =>
            {
                foreach (DataGridViewRow row in Ui.Get<DataGridView>(f, "dgvMACList").Rows)
                    rows.Add(row.Cells.Cast<DataGridViewCell>().Select(cell => (string)cell.Value).ToArray());
                f.Close();
            });
            return rows;
        }

        [Fact]
        public void CommunicationMode_TestsAndAppliesTheChosenInterface()
        {
            // Starts with no applied interface name, so only Apply below puts one in the settings
            // file.
            Reset("");
            new IniReaderWriter(ConfigFile).WriteValue("Connection", "Name", "");
            using (var main = new FrmMain())
            {
                main.Show();
                string[] items = null;
                string hintFailed = null, hintOk = null;
                Ui.Run(() => Ui.Click(main, "tsiCommunicationMode_Click"), onForm: f =>
                {
                    var cb = Ui.Get<ComboBox>(f, "cbInterface");
                    items = cb.Items.Cast<string>().ToArray();
                    cb.SelectedItem = "USB Interface (unplugged)";
                    Ui.Click(f, "btnTest_Click");
                    hintFailed = Ui.Get<Label>(f, "lbHint").Text;
                    cb.SelectedItem = "KNXnet/IP 127.0.0.1";
                    Ui.Click(f, "btnTest_Click");
                    hintOk = Ui.Get<Label>(f, "lbHint").Text;
                    Ui.Click(f, "btnApply_Click");
                });
                // The combo lists the interfaces in this order, with the unplugged USB one last.
                Assert.Equal(new[] { "USB Interface", "KNXnet/IP 127.0.0.1", "USB Interface (unplugged)" }, items);
                Assert.Equal(Msg("FrmMain", "00010"), hintFailed);
                Assert.Equal(Msg("FrmMain", "00011"), hintOk);
                // Apply reaches three places: the settings file, the main window's status label
                // and the static interface name that downloads use.
                Assert.Equal("KNXnet/IP 127.0.0.1", new IniReaderWriter(ConfigFile).ReadValue("Connection", "Name"));
                Assert.Equal("KNXnet/IP 127.0.0.1", Ui.Get<ToolStripItem>(main, "tslConnValue").Text);
                Assert.Equal("KNXnet/IP 127.0.0.1", KnxFalconCommunicate.strInterface);

                // Opened again, the applied interface is chosen; Configure reloads the list quietly.
                string chosen = null;
                var texts = Ui.Run(() => Ui.Click(main, "tsiCommunicationMode_Click"), onForm: f =>
                {
                    Ui.Click(f, "btnConfigure_Click");
                    chosen = Ui.Get<ComboBox>(f, "cbInterface").Text;
                    f.Close();
                });
                // Configure reloads the list without any message text, and the applied interface
                // stays selected.
                Assert.Empty(texts);
                Assert.Equal("KNXnet/IP 127.0.0.1", chosen);
            }
        }

        [Fact]
        public void CommunicationMode_TestOpensTheChosenInterfaceWhenAnUnnamedOneIsNotListed()
        {
            Reset("");
            // Falcon.ini and the connection name are read first, so the finally block can restore
            // both even when an assertion fails.
            string falcon = File.ReadAllText(FalconSettings.FilePath);
            string connection = new IniReaderWriter(ConfigFile).ReadValue("Connection", "Name");
            try
            {
                // The driver lists an interface without a name first; the dialog leaves it out.
                File.WriteAllText(FalconSettings.FilePath, falcon.Replace("[Connection1]", "[Connection0]\nName=\nEdi={71597A30-F320-4695-9F55-204A73579781}\nParameters=USB;Port=3\n\n[Connection1]"));
                string hint = null;
                using (var frm = new FrmCommunication(""))
                    Ui.Run(() => frm.ShowDialog(), onForm: f =>
                    {
                        Ui.Get<ComboBox>(f, "cbInterface").SelectedItem = "USB Interface (unplugged)";
                        Ui.Click(f, "btnTest_Click");
                        hint = Ui.Get<Label>(f, "lbHint").Text;
                        f.Close();
                    });
                // The failure hint shows that the unplugged interface chosen by name was the one
                // opened, even with an unlisted entry ahead of it in Falcon.ini.
                Assert.Equal(Msg("FrmMain", "00010"), hint);
            }
            finally
            {
                File.WriteAllText(FalconSettings.FilePath, falcon);
                new IniReaderWriter(ConfigFile).WriteValue("Connection", "Name", connection);
            }
        }

        [Fact]
        public void SerialNumber_AutoModifyWritesStepsOnAndKeepsHistory()
        {
            Reset("KNXnet/IP 127.0.0.1");
            using (var frm = OpenSequence(15, 15, 255))
            {
                Ui.Get<TextBox>(frm, "txtModel").Text = "DLP-4";
                Ui.Get<TextBox>(frm, "txtRemark").Text = "hall";
                Ui.Get<TextBox>(frm, "txtInt2").Text = "300";
                // 300 = 0x12C, so the hex box shows the six serial bytes 00.00.00.00.01.2C.
                Assert.Equal("00.00.00.00.01.2C", Ui.Get<MaskedTextBox>(frm, "txtHex2").Text);

                // Reading raises no message, and the read box shows 0x11A, the serial Reset put on
                // the device.
                Assert.Empty(Ui.Run(() => Ui.Click(frm, "btnRead_Click")));
                Assert.Equal("00.00.00.00.01.1A", Ui.Get<TextBox>(frm, "txtHex1").Text);

                // Auto writes 300 with success message 00007. It then steps the next value to 301
                // (0x12D) and shows the written serial in lbRecord.
                Assert.Equal(new[] { Msg("Public", "00007") }, Ui.Run(() => Ui.Click(frm, "btnAuto_Click")));
                Assert.Equal("301", Ui.Get<TextBox>(frm, "txtInt2").Text);
                Assert.Equal("00.00.00.00.01.2D", Ui.Get<MaskedTextBox>(frm, "txtHex2").Text);
                Assert.Equal("00.00.00.00.01.2C", Ui.Get<Label>(frm, "lbRecord").Text);

                // Reading back gives 300, so the write reached the device.
                Ui.Run(() => Ui.Click(frm, "btnRead_Click"));
                Assert.Equal("00.00.00.00.01.2C", Ui.Get<TextBox>(frm, "txtHex1").Text);
                Assert.Equal("300", Ui.Get<TextBox>(frm, "txtInt1").Text);

                var rows = HistoryRows(frm);
                Assert.Single(rows);
                // History columns 0 to 2 hold the decimal serial, the hex serial and the address.
                // Column 3 is not compared, and remark and model follow it.
                Assert.Equal(new[] { "300", "00.00.00.00.01.2C", "15.15.255" }, rows[0].Take(3));
                Assert.Equal(new[] { "hall", "DLP-4" }, rows[0].Skip(4));
            }
            // The fields come back from the [Serial] section.
            using (var frm = OpenSequence(15, 15, 255))
            {
                // A new form instance shows the stepped value 301, the model and the last written
                // serial.
                Assert.Equal("301", Ui.Get<TextBox>(frm, "txtInt2").Text);
                Assert.Equal("DLP-4", Ui.Get<TextBox>(frm, "txtModel").Text);
                Assert.Equal("00.00.00.00.01.2C", Ui.Get<Label>(frm, "lbRecord").Text);
            }
        }

        [Fact]
        public void SerialNumber_ManualModifyRefusesBadHexAsksBeforeRewritingAndReportsFailures()
        {
            Reset("KNXnet/IP 127.0.0.1");
            using (var frm = OpenSequence(15, 15, 255))
            {
                var hex = Ui.Get<MaskedTextBox>(frm, "txtHex3");
                // "0G" is not a hex byte, so the form refuses with 00009 and leaves both the
                // device and the history untouched.
                hex.Text = "00.00.00.00.0G.12";
                Assert.Equal(new[] { Msg("Public", "00009") }, Ui.Run(() => Ui.Click(frm, "btnManually_Click")));
                Assert.Equal(new byte[] { 0, 0, 0, 0, 1, 0x1A }, FalconBus.FindDevice("15.15.255").Properties["0.11"]);
                Assert.Empty(HistoryRows(frm));

                hex.Text = "00.00.00.00.01.A2";
                // 0x1A2 = 256 + 162 = 418, which txtInt3 shows as soon as the hex is typed.
                Assert.Equal("418", Ui.Get<TextBox>(frm, "txtInt3").Text);
                Assert.Equal(new[] { Msg("Public", "00007") }, Ui.Run(() => Ui.Click(frm, "btnManually_Click")));
                Ui.Run(() => Ui.Click(frm, "btnRead_Click"));
                Assert.Equal("418", Ui.Get<TextBox>(frm, "txtInt1").Text);

                // The same serial again: Cancel writes nothing, OK writes it and keeps one history row.
                FalconBus.FindDevice("15.15.255").Properties["0.11"] = new byte[] { 0, 0, 0, 0, 1, 0x1A };
                // 0x1A2 is already in the history, so writing it again first asks with 00008.
                // Answered Cancel, the device keeps 0x11A.
                Assert.Equal(new[] { Msg("Public", "00008") }, Ui.Run(() => Ui.Click(frm, "btnManually_Click"), DialogResult.Cancel));
                Assert.Equal(new byte[] { 0, 0, 0, 0, 1, 0x1A }, FalconBus.FindDevice("15.15.255").Properties["0.11"]);
                // Answered OK, the same question is followed by success 00007. The device then
                // holds 0x1A2, and the history still has one row, not a duplicate.
                Assert.Equal(new[] { Msg("Public", "00008"), Msg("Public", "00007") }, Ui.Run(() => Ui.Click(frm, "btnManually_Click")));
                Assert.Equal(new byte[] { 0, 0, 0, 0, 1, 0xA2 }, FalconBus.FindDevice("15.15.255").Properties["0.11"]);
                Assert.Single(HistoryRows(frm));

                // No device at the address: the write fails and leaves no history.
                hex.Text = "00.00.00.00.01.A3";
                Ui.Get<NumericUpDown>(frm, "nuAddress3").Value = 99;
                // 15.15.99 is not on the bus, so the write gives 00006 and adds no history row.
                Assert.Equal(new[] { Msg("Public", "00006") }, Ui.Run(() => Ui.Click(frm, "btnManually_Click")));
                Assert.Single(HistoryRows(frm));

                // The chosen interface is the one opened: an unplugged one cannot read.
                Ui.Get<NumericUpDown>(frm, "nuAddress3").Value = 255;
                KnxFalconCommunicate.strInterface = "USB Interface (unplugged)";
                // Back at 15.15.255 but through the unplugged interface, reading gives 00005.
                Assert.Equal(new[] { Msg("Public", "00005") }, Ui.Run(() => Ui.Click(frm, "btnRead_Click")));
            }
        }

        [Fact]
        public void SerialNumber_AnEmptiedRangeBoxIsTakenAsZero()
        {
            Reset("KNXnet/IP 127.0.0.1");
            using (var frm = OpenSequence(15, 15, 255))
            {
                var start = Ui.Get<TextBox>(frm, "txt1");
                var end = Ui.Get<TextBox>(frm, "txt2");
                // The original range texts are kept so they can be put back before the form is
                // disposed.
                string[] range = { start.Text, end.Text };
                Ui.Click(frm, "btnEnable_Click");
                start.Text = "5";
                end.Text = "";
                // Leaving an emptied end box fills it with the start value, 5. Leaving an emptied
                // start box keeps it empty.
                Ui.Click(frm, "txt2_Leave");
                Assert.Equal("5", end.Text);
                start.Text = "";
                Ui.Click(frm, "txt1_Leave");
                Assert.Equal("", start.Text);
                start.Text = range[0];
                end.Text = range[1];
            }
        }

        /// <summary>
        /// Sets the static interface and starts DownloadInfoToDevice. It then waits for the
        /// DownloadResult event, pumping messages with DoEvents every 20 ms for up to 10 seconds.
        /// result stays null when no event came, and in that case the download is stopped before
        /// returning. data defaults to the 13 bytes 1 to 13, and pics to an empty list.
        /// </summary>
        private static List<string> Download(string strInterface, string address, int deviceType, out CompleteStatus? result, byte[] data = null, List<PicInfo> pics = null)
        {
            KnxFalconCommunicate.strInterface = strInterface;
            var knx = new KnxFalconCommunicate();
            CompleteStatus? done = null;
            knx.ProgressChanged += e => { };
            knx.DownloadResult += e => done = e.Result;
            var texts = Ui.Run(() =>
            {
                knx.DownloadInfoToDevice(0, address, data ?? new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 }, null, 0x0E57, 0x4000, deviceType, pics ?? new List<PicInfo>());
                var watch = Stopwatch.StartNew();
                while (done == null && watch.ElapsedMilliseconds < 10000)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            });
            result = done;
            if (done == null)
                knx.StopDownload();
            return texts;
        }

        [Fact]
        public void Download_DataShorterThanOneChunkCompletes()
        {
            Reset("");
            // Type 6: one block of 3 bytes, shorter than one chunk, after its 9-byte block header.
            FalconDevice device = FalconBus.FindDevice("1.1.6");
            int writes = device.MemoryWrites.Count, resets = device.ResetCount;
            CompleteStatus? result;
            // The expected writes put data bytes 7 9 0 3 at the end of a 9-byte first write, after
            // five fixed bytes. A second write carries 3 and then the three bytes 10 20 30;
            // data[0] is not sent.
            Assert.Empty(Download("", "1.1.6", 6, out result, new byte[] { 1, 7, 9, 0, 3, 10, 20, 30 }));
            Assert.Equal(CompleteStatus.Success, result);
            Assert.Equal(new[] { "77 80 84 76 67 7 9 0 3", "3 10 20 30" }, device.MemoryWrites.Skip(writes).Select(w => string.Join(" ", w.Value)));
            // A successful download ends with exactly one device reset.
            Assert.Equal(resets + 1, device.ResetCount);

            // Type 5: 5 bytes, shorter than one 12-byte write.
            device = FalconBus.FindDevice("1.1.5");
            writes = device.MemoryWrites.Count;
            Assert.Empty(Download("", "1.1.5", 5, out result, new byte[] { 1, 2, 3, 4, 5 }));
            Assert.Equal(CompleteStatus.Success, result);
            // For type 5 all five data bytes, including the first, go out in a single write.
            Assert.Equal(new[] { "1 2 3 4 5" }, device.MemoryWrites.Skip(writes).Select(w => string.Join(" ", w.Value)));
        }

        [Fact]
        public void Download_RunLengthPictureArrivesWholeAtItsOffsets()
        {
            Reset("");
            // One row: a blue pixel (00 1F), a red one (F8 00), then 20 white ones (FF FF) up to the end.
            var img = new System.Drawing.Bitmap(22, 1);
            img.SetPixel(0, 0, System.Drawing.Color.Blue);
            img.SetPixel(1, 0, System.Drawing.Color.Red);
            for (int x = 2; x < 22; x++)
                img.SetPixel(x, 0, System.Drawing.Color.White);
            // Each pixel takes 2 bytes, so 22 pixels give 44 bytes: 4 for the two coloured pixels
            // and 40 bytes of FF for the white ones.
            byte[] expected = new byte[] { 0x00, 0x1F, 0xF8, 0x00 }.Concat(Enumerable.Repeat((byte)0xFF, 40)).ToArray();
            FalconDevice device = FalconBus.FindDevice("1.1.8");
            int writes = device.MemoryWrites.Count;
            CompleteStatus? result;
            // data is empty, so only the picture is written.
            var pics = new List<PicInfo> { new PicInfo { Mode = 32, ImagPosition = 3, Img = img, Width = 22, Height = 1 } };
            Assert.Empty(Download("", "1.1.8", 8, out result, new byte[0], pics));
            Assert.Equal(CompleteStatus.Success, result);

            // After the picture header, each packet is position (2 bytes), offset (3 bytes) and data.
            var packets = device.MemoryWrites.Skip(writes).Select(w => w.Value).ToList();
            // The header packet carries position 0 3 for ImagPosition 3 and ends with 0 0 44, the
            // picture's length in bytes.
            Assert.Equal(new byte[] { 0, 3, 255, 255, 255, 0, 0, 44 }, packets[0]);
            byte[] picture = new byte[expected.Length];
            foreach (byte[] p in packets.Skip(1))
            {
                Assert.Equal(new byte[] { 0, 3 }, p.Take(2));
                // The offset is three big-endian bytes: 0 0 12 puts that packet's data at byte 12
                // of the rebuilt picture. Comparing the rebuilt array therefore checks each
                // packet's contents against its offset.
                Array.Copy(p, 5, picture, (p[2] << 16) | (p[3] << 8) | p[4], p.Length - 5);
            }
            Assert.Equal(expected, picture);
        }

        [Fact]
        public void Download_StopsAtADeviceOfAnotherTypeOnTheChosenInterface()
        {
            Reset("");
            FalconDevice device = FalconBus.FindDevice("1.1.7");
            int writes = device.MemoryWrites.Count, resets = device.ResetCount;

            // 1.1.7 carries the type 7 signature, so a type 10 download is refused.
            CompleteStatus? result;
            // 1.1.7 answers with type 7, so a type 10 download ends with message 00013 and Error,
            // before any memory write or reset.
            Assert.Equal(new[] { Msg("Public", "00013") }, Download("KNXnet/IP 127.0.0.1", "1.1.7", 10, out result));
            Assert.Equal(CompleteStatus.Error, result);
            Assert.Equal(writes, device.MemoryWrites.Count);
            Assert.Equal(resets, device.ResetCount);

            // Through the named interface that does not open, the device is not reached at all.
            Assert.Empty(Download("USB Interface (unplugged)", "1.1.7", 10, out result));
            Assert.Equal(writes, device.MemoryWrites.Count);
        }

        [Fact]
        public void Download_StopCancelsWithoutReset()
        {
            Reset("");
            OledbHelper.ExecuteNonQuery("delete from DeviceList");
            // 1.1.5 is registered under type name 5 before the form opens with 600 zero bytes.
            DeviceInfo.Add("1.1.5", DeviceInfo.ReadDeviceType()[5], "");
            FalconDevice device = FalconBus.FindDevice("1.1.5");
            int writes = device.MemoryWrites.Count, resets = device.ResetCount;
            using (var frm = new FrmDownloadShow("1.1.5", new byte[600], new List<PicInfo>()))
            {
                frm.Show();
                var watch = Stopwatch.StartNew();
                // Stop is pressed only after the progress bar moves, so at least one write has
                // gone out. One stopwatch bounds both waits to 10 seconds in total.
                while (Ui.Get<ProgressBar>(frm, "probStatus").Value == 0 && watch.ElapsedMilliseconds < 10000)
                    Application.DoEvents();
                Ui.Click(frm, "btnStop_Click");
                var result = Ui.Get<Label>(frm, "lblDownloadResult");
                while (!result.Visible && watch.ElapsedMilliseconds < 10000)
                    Application.DoEvents();
                Assert.Equal(Msg("FrmDownloadShow", "00002"), result.Text);
            }
            // Between 1 and 40 writes went out before stopping, and no reset followed.
            Assert.InRange(device.MemoryWrites.Count - writes, 1, 40);
            Assert.Equal(resets, device.ResetCount);
        }
    }
}
