/*
 * Covers editing IR devices in FrmIRLearner, opened from the main window's device grid. It checks
 * the library remotes and their keys, learning a key's code from the receiver configured in
 * Hid.ini, and what the IRCodeList table keeps. Main rebuilds the device list and code table for
 * each test. Edit opens the learner on one grid row and runs a test's checks inside it, and Learn
 * waits for learning to end before those checks read the key grid.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using EnviorEib3._5;
using Xunit;

namespace EnviorEib3.Tests
{
    /// <summary>
    /// The IR learner (device types 1 and 4): FrmIRLearner opened from the main window, the IR
    /// library through PublicFunction.addIR, learning through UsbIRCommunicate from the stand-in receiver.
    /// </summary>
    public class IrTests
    {
        /// <summary>
        /// 80 hex digits make 40 bytes. After learning this code, the key's third column and the
        /// progress bar both show 40.
        /// </summary>
        private const string Code40 = "0102030405060708090A0B0C0D0E0F101112131415161718191A1B1C1D1E1F2021222324252627A5";

        private static string Msg(string key)
        {
            return Ui.Text("Eng.ini", "FrmIRLearner", key);
        }

        /// <summary>
        /// A main window with the given devices (type ID, address), in English, the stand-in receiver
        /// plugged in and holding code.
        /// </summary>
        private static FrmMain Main(string code, params object[] devices)
        {
            OledbHelper.ExecuteNonQuery("delete from DeviceList");
            OledbHelper.ExecuteNonQuery("delete from IRCodeList");
            PublicVariable.ProgramLanguage = PublicVariable.constEnglish;
            Receiver(true, code);
            // devices holds pairs of a type position in ReadDeviceType and an address; each device
            // is added with remark "ir".
            for (int i = 0; i < devices.Length; i += 2)
                DeviceInfo.Add((string)devices[i + 1], DeviceInfo.ReadDeviceType()[(int)devices[i]], "ir");
            var main = new FrmMain();
            main.Show();
            return main;
        }

        /// <summary>
        /// The stand-in receiver's settings (Hid.ini beside the tests): plugged in or not, the code it learned.
        /// </summary>
        private static void Receiver(bool plugged, string code)
        {
            var ini = new IniReaderWriter(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Hid.ini"));
            // An empty Vid marks the receiver as unplugged. The code is written either way.
            ini.WriteValue("IRLearner", "Vid", plugged ? "1FC9" : "");
            ini.WriteValue("IRLearner", "Code", code);
        }

        /// <summary>
        /// Edits the main window's current device: work runs in the opened FrmIRLearner, which is
        /// closed after it. Returns the message box texts.
        /// </summary>
        private static List<string> Edit(FrmMain main, int row, Action<Form> work)
        {
            var grid = Ui.Get<DataGridView>(main, "dgvDeviceList");
            // Column 1 of the row is made current, so tsiEditDevice_Click opens the learner for
            // that device.
            grid.CurrentCell = grid[1, row];
            Exception error = null;
            var texts = Ui.Run(() => Ui.Click(main, "tsiEditDevice_Click"), DialogResult.OK,
                f => f.BeginInvoke((MethodInvoker)(() =>
                {
                    try { work(f); }
                    catch (Exception e) { error = e; }
                    f.Close();
                })));
            // An exception from work, such as a failed assertion, is rethrown here with its
            // original stack trace once the learner has closed.
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            return texts;
        }

        /// <summary>
        /// Clicks Learn on the key in row and waits until learning has ended.
        /// </summary>
        private static void Learn(Form f, int row, bool stop = false)
        {
            var codes = Ui.Get<DataGridView>(f, "dgvCodes");
            codes.CurrentCell = codes[0, row];
            Ui.Click(f, "btnLearn_Click");
            // Stop is clicked only while it is enabled, since learning may already have ended.
            if (stop && Ui.Get<Button>(f, "btnStop").Enabled)
                Ui.Click(f, "btnStop_Click");
            // Learn is enabled again once learning ends. This wait has no time limit.
            while (!Ui.Get<Button>(f, "btnLearn").Enabled)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Reads a key row's name, code and byte count as strings.
        /// </summary>
        private static string[] Row(Form f, int row)
        {
            var codes = Ui.Get<DataGridView>(f, "dgvCodes");
            return new[] { codes[0, row].Value.ToString(), codes[1, row].Value.ToString(), codes[2, row].Value.ToString() };
        }

        [Fact]
        public void EditIrDevice_ShowsTheLibraryRemotes_AndMarksItsRowWhileOpen()
        {
            using (var main = Main(Code40, 0, "1.1.1", 4, "1.1.2"))
            {
                var grid = Ui.Get<DataGridView>(main, "dgvDeviceList");
                bool marked = false;
                Edit(main, 1, f =>
                {
                    Assert.Equal(new[] { "TV", "Air conditioner", "DVD player" }, Ui.Get<ComboBox>(f, "cboRemote").Items.Cast<string>());
                    Assert.Equal("TV", Ui.Get<ComboBox>(f, "cboRemote").Text);
                    Assert.Equal(5, Ui.Get<DataGridView>(f, "dgvCodes").RowCount);
                    // 32 hex digits make 16 bytes, the count in the third column of the library's
                    // Power key.
                    Assert.Equal(new[] { "Power", "BDC04062162B467E6BCD0FEBF9E8C7FD", "16" }, Row(f, 0));
                    // Column 5 of the device grid is true only for the row being edited, and it is
                    // cleared after the learner closes.
                    marked = (bool)grid[5, 1].Value && !(bool)grid[5, 0].Value;
                });
                Assert.True(marked);
                Assert.False((bool)grid[5, 1].Value);
            }
        }

        [Fact]
        public void LearnKey_ShowsProgress_AndKeepsTheReceiversCode()
        {
            using (var main = Main(Code40, 1, "1.1.3"))
            {
                int progress = 0, max = 0;
                var texts = Edit(main, 0, f =>
                {
                    Learn(f, 1);
                    progress = Ui.Get<ProgressBar>(f, "pbLearn").Value;
                    max = Ui.Get<ProgressBar>(f, "pbLearn").Maximum;
                    Assert.Equal(new[] { "Volume +", Code40, "40" }, Row(f, 1));
                });
                // The one message after a successful learn is 00003.
                Assert.Equal(new[] { Msg("00003") }, texts);
                Assert.Equal(40, progress);
                Assert.Equal(40, max);
                // Reopening shows the learned code kept for Volume + and the library code of Power
                // unchanged.
                Edit(main, 0, f =>
                {
                    Assert.Equal(new[] { "Volume +", Code40, "40" }, Row(f, 1));
                    Assert.Equal(new[] { "Power", "BDC04062162B467E6BCD0FEBF9E8C7FD", "16" }, Row(f, 0));
                });
            }
        }

        [Fact]
        public void ReceiverUnplugged_GivesTheFailureMessage()
        {
            using (var main = Main(Code40, 1, "1.1.4"))
            {
                Receiver(false, Code40);
                var texts = Edit(main, 0, f => Learn(f, 0));
                Receiver(true, Code40);
                // Learning with no receiver shows 00001 and stores no code.
                Assert.Equal(new[] { Msg("00001") }, texts);
                Assert.Equal(0, Convert.ToInt32(OledbHelper.ExecuteScalar("select count(*) from IRCodeList")));
            }
        }

        [Fact]
        public void StopLearning_FailsAndKeepsNothing()
        {
            using (var main = Main(Code40, 1, "1.1.5"))
            {
                // Stopping while learning shows 00002 and stores nothing.
                Assert.Equal(new[] { Msg("00002") }, Edit(main, 0, f => Learn(f, 0, true)));
                Assert.Equal(0, Convert.ToInt32(OledbHelper.ExecuteScalar("select count(*) from IRCodeList")));
            }
        }

        [Fact]
        public void ChosenRemote_IsKeptAsTheDeviceMode()
        {
            using (var main = Main(Code40, 1, "1.1.6", 1, "1.1.7"))
            {
                // The chosen remote index is stored as that device's mode. The other device keeps
                // mode 0.
                Edit(main, 0, f => Ui.Get<ComboBox>(f, "cboRemote").SelectedIndex = 2);
                Assert.Equal(2, DeviceInfo.ReadDeviceMode("1.1.6"));
                Assert.Equal(0, DeviceInfo.ReadDeviceMode("1.1.7"));
                Edit(main, 0, f =>
                {
                    Assert.Equal("DVD player", Ui.Get<ComboBox>(f, "cboRemote").Text);
                    // Reopened, remote 2 shows as DVD player, and its second key is Play.
                    Assert.Equal("Play", Row(f, 1)[0]);
                });
            }
        }

        [Fact]
        public void DeleteDevice_RemovesOnlyItsLearnedCodes()
        {
            using (var main = Main(Code40, 1, "1.1.8", 1, "1.1.9"))
            {
                Edit(main, 0, f => Learn(f, 0));
                Edit(main, 1, f => Learn(f, 0));
                var grid = Ui.Get<DataGridView>(main, "dgvDeviceList");
                // Column 4 of the device grid holds the index that IRCodeList rows use as
                // DeviceIndex.
                int first = Convert.ToInt32(grid[4, 0].Value), second = Convert.ToInt32(grid[4, 1].Value);
                Assert.True(IrCodeClass.DeleteDevice(first));
                Assert.Equal(0, Convert.ToInt32(OledbHelper.ExecuteScalar("select count(*) from IRCodeList where DeviceIndex=@D", new OleDbParameter("@D", first))));
                Assert.Equal(1, Convert.ToInt32(OledbHelper.ExecuteScalar("select count(*) from IRCodeList where DeviceIndex=@D", new OleDbParameter("@D", second))));
            }
        }
    }
}
