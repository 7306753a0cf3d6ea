/*
 * Tests the DALI gateway driver over the USB interface and over KNXnet/IP routing and tunnelling,
 * plus lamp telegrams, timeouts, cancelling and the saved communication settings.
 * KnxIpGatewayProcess is an xUnit class fixture: it starts the KNXnet/IP gateway program once for
 * the whole class and gathers each line it prints. A test takes Count before it acts and then
 * calls WaitFor from that mark, so output from earlier tests cannot satisfy it. The tests share
 * static PublicVariable state, which the constructor resets for each test and UseLink sets per
 * link. Work runs driver jobs on a BackgroundWorker, and tests that change Hid.ini or static
 * fields put them back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EnviorEib3._5;
using KnxCommunication;
using Xunit;

namespace EnviorEib3.Tests
{
    /// <summary>
    /// Starts the already built KNXnet/IP gateway stand-in (127.0.0.2:3671, test.sh builds it) for
    /// the tests of the class and collects what it prints.
    /// </summary>
    public sealed class KnxIpGatewayProcess : IDisposable
    {
        /// <summary>
        /// The gateway program's process, which stays alive until Dispose.
        /// </summary>
        private readonly Process process;
        /// <summary>
        /// Every line the process has printed, in order. It is filled on the output thread and read
        /// by tests, so each access locks it.
        /// </summary>
        private readonly List<string> output = new List<string>();

        public KnxIpGatewayProcess()
        {
            // The gateway executable is found four directories above the test's startup directory,
            // in the gateway project's Debug net48 output.
            string exe = Path.GetFullPath(Path.Combine(Application.StartupPath, "..", "..", "..", "..", "stubs", "KnxIpGateway", "bin", "Debug", "net48", "KnxIpGateway.exe"));
            // The program runs under mono with the quoted path as its argument. Its output is
            // redirected so that OutputDataReceived sees it.
            process = new Process { StartInfo = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true } };
            // The handler runs on a reader thread, hence the lock. A null Data marks the end of
            // the stream and is not stored.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
            // Start must come before BeginOutputReadLine, because asynchronous reading needs a
            // running process.
            process.Start();
            process.BeginOutputReadLine();
            // A from of 0 searches every line. This start-up wait uses its own 10 s timeout
            // instead of the 3 s default, and on failure the exception carries the collected
            // output.
            if (!WaitFor(0, "listening on 127.0.0.2:3671", 10000))
                throw new InvalidOperationException("KNXnet/IP gateway stand-in did not start: " + string.Join("\n", output));
        }

        /// <summary>
        /// Used as the from mark for WaitFor, so a wait matches only lines printed after this
        /// count.
        /// </summary>
        public int Count { get { lock (output) return output.Count; } }

        /// <summary>
        /// Waits until a line printed after the first `from` lines contains text.
        /// </summary>
        public bool WaitFor(int from, string text, int timeout = 3000)
        {
            // The search is polled every 20 ms under the lock until the timeout ends. A match
            // returns true as soon as it is seen.
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeout)
            {
                lock (output)
                    if (output.Skip(from).Any(l => l.Contains(text)))
                        return true;
                Thread.Sleep(20);
            }
            return false;
        }

        public void Dispose()
        {
            // The process is killed only if it is still running, and WaitForExit then lets it
            // finish before its handle is released.
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            process.Dispose();
        }
    }

    /// <summary>
    /// Issue 6: the DALI gateway driver over the KNX USB interface (Hid stand-in) and over
    /// KNXnet/IP routing and tunnelling (gateway stand-in program), lamp telegrams as FrmLamTest
    /// sends them, no answer, cancel, and the communication mode setup kept for the next start.
    /// </summary>
    public class DaliLinkTests : IClassFixture<KnxIpGatewayProcess>
    {
        /// <summary>
        /// The same fixture instance is passed to every test in the class.
        /// </summary>
        private readonly KnxIpGatewayProcess gateway;
        /// <summary>
        /// The gateway as its settings file describes it (addresses, flags, levels).
        /// </summary>
        private static readonly DaliGateway Configured = new DaliGateway(Path.Combine(Application.StartupPath, "DaliGateway.ini"));

        /// <summary>
        /// xUnit builds a new instance for each test, so this resets the shared settings before
        /// every one. The gateway address and port match what the fixture waits for, and the USB
        /// IDs are the ones the device list shows.
        /// </summary>
        public DaliLinkTests(KnxIpGatewayProcess gateway)
        {
            this.gateway = gateway;
            PublicVariable.iniOthers = new IniReaderWriter(Path.Combine(Application.StartupPath, "Language", "Eng.ini"));
            PublicVariable.NetipCommunicationIp = "127.0.0.2";
            PublicVariable.NetipCommunicationPort = 3671;
            PublicVariable.UsbCommunicationVid = "16D0";
            PublicVariable.UsbCommunicationPid = "0490";
            // A cancel left set by an earlier test would otherwise stop this test's download.
            PublicVariable.DownLoadCancel = false;
        }

        /// <summary>
        /// Sets the link the driver uses. ways only counts for NetIP, where it picks routing
        /// (Broadcast) or tunnelling (PointToPoint).
        /// </summary>
        private static void UseLink(CommunicationMode mode, NetipDownLoadWays ways = NetipDownLoadWays.Broadcast)
        {
            PublicVariable.CommunicateMode = mode;
            PublicVariable.netipdownloadways = ways;
        }

        private static DALI NewDali(string request = "1/0/1")
        {
            // Requeststring is the group address the driver sends to. The tests pass 1/0/9 when
            // they want no answer.
            return new DALI { Requeststring = request, Responsestring = "1/0/2", PhysicleAddress = "1.1.10" };
        }

        /// <summary>
        /// Runs job in the DoWork of PublicVariable.calculationWorker, as FrmDownloadShowForDALI
        /// does; whileRunning is called on the test thread meanwhile.
        /// </summary>
        private static bool Work(Func<bool> job, Action whileRunning = null)
        {
            // result stays false unless job returns, so an exception from job counts as a failure.
            bool result = false;
            var done = new ManualResetEventSlim();
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            // done is set in finally, so the wait below ends even when job throws.
            worker.DoWork += (s, e) => { try { result = job(); } finally { done.Set(); } };
            // The driver reports to and checks PublicVariable.calculationWorker, so it must be
            // this worker.
            PublicVariable.calculationWorker = worker;
            worker.RunWorkerAsync();
            // This runs on the test thread while job is still running. The cancel test uses it to
            // stop the read partway.
            whileRunning?.Invoke();
            // If the job has not ended within 60 s, the test fails instead of hanging.
            Assert.True(done.Wait(60000));
            return result;
        }

        private static string Record(DALI.AddressInfo a)
        {
            // One comma-joined line per address, with its fields in the same order as
            // ConfiguredRecord builds them.
            return string.Join(",", a.IsExsit, a.Isrepeation, a.isLampBreak, a.isBarretterBreak, a.POWER_ON_LEVEL_POS, a.SYSTEM_FAILURE_LEVEL_POS,
                a.MIN_LEVEL_POS, a.MAX_LEVEL_POS, a.STATUS_INFORMATION_POS, a.VERSION_NUMBER_POS, a.PHYSICAL_MIN_LEVEL_POS);
        }

        private static string ConfiguredRecord(int i)
        {
            var r = Enumerable.Range(0, 7).Select(k => Configured.Record[i, k]).ToArray();
            // Bit 1 of the status byte r[4] stands for isLampBreak and bit 0 for isBarretterBreak.
            // For example, r[4] = 2 gives True,False, while 3 gives True,True. The seven record
            // bytes then follow in the order of Record's level fields.
            return string.Join(",", Configured.Exists[i], Configured.Repeated[i], (r[4] & 2) != 0, (r[4] & 1) != 0, r[0], r[1], r[2], r[3], r[4], r[5], r[6]);
        }

        /// <summary>
        /// Reads the 64 records, flips two group memberships, writes them back and reads again.
        /// </summary>
        private static void ReadWriteRead(Func<DALI, Func<bool>> read, Func<DALI, Func<bool>> write)
        {
            DALI dali = NewDali();
            Assert.True(Work(read(dali)));
            Assert.Equal(64, dali.addressinfo.Count);
            // Each of the 64 addresses must match the settings file exactly.
            Assert.Equal(Enumerable.Range(0, 64).Select(ConfiguredRecord), dali.addressinfo.Select(Record));
            // XOR with 1 flips the membership either way (0 becomes 1, 1 becomes 0). Address 2
            // group 4 and address 63 group 15 cover both ends of the list.
            dali.addressinfo[2].GroupInclude[4] ^= 1;
            dali.addressinfo[63].GroupInclude[15] ^= 1;
            Assert.True(Work(write(dali)));

            // A fresh instance reads from the device, so the comparison shows the write reached
            // it. The flipped memberships and the untouched ones must all come back as written.
            DALI again = NewDali();
            Assert.True(Work(read(again)));
            Assert.Equal(dali.addressinfo.Select(a => string.Concat(a.GroupInclude)), again.addressinfo.Select(a => string.Concat(a.GroupInclude)));
        }

        [Fact]
        public void Usb_ReadsThe64AddressesWritesGroupsAndReadsThemBack_CemiAndEmi()
        {
            UseLink(CommunicationMode.USB);
            ReadWriteRead(d => d.readAddressInfoAsUSB, d => d.DownInfotoDALIasUSB);
            // After the default cEMI setting, format detection leaves EmiID at 3. With EMI2 below
            // it is 2.
            Assert.Equal(3, SendRecive.EmiID);

            // an interface that answers the format query with EMI2: the EMI frames and offsets
            var hidIni = new IniReaderWriter(Path.Combine(Application.StartupPath, "Hid.ini"));
            hidIni.WriteValue("KnxUsb", "Emi", "EMI2");
            try
            {
                ReadWriteRead(d => d.readAddressInfoAsUSB, d => d.DownInfotoDALIasUSB);
                Assert.Equal(2, SendRecive.EmiID);
            }
            finally
            {
                // Restores cEMI so that later tests see the default format even if this one fails.
                hidIni.WriteValue("KnxUsb", "Emi", "cEMI");
            }
        }

        [Fact]
        public void Routing_ReadsThe64AddressesWritesGroupsAndReadsThemBack()
        {
            UseLink(CommunicationMode.NetIP, NetipDownLoadWays.Broadcast);
            // Cleared again at the end of the lamp routing and tunnelling test.
            KnxNetIPAnotherCommunicate.ContinueThd = true;
            int from = gateway.Count;
            ReadWriteRead(d => d.readAddressInfoAsNetIPBroad, d => d.DownInfotoDALIasBrocast);
            // The gateway logs this line for the group write, which shows that the routing
            // indications reached it.
            Assert.True(gateway.WaitFor(from, "write A2: levels 200,254,85,254"));
        }

        [Fact]
        public void Tunnelling_ReadsThe64AddressesWritesGroupsAndReadsThemBack()
        {
            UseLink(CommunicationMode.NetIP, NetipDownLoadWays.PointToPoint);
            int from = gateway.Count;
            ReadWriteRead(d => d.readAddressInfoAsPTP, d => d.DownInfotoDALIasPTP);
            // These lines are printed when the gateway handles CONNECT_REQUEST and
            // DISCONNECT_REQUEST, so the driver both opened and closed a tunnel.
            Assert.True(gateway.WaitFor(from, "connect from"));
            Assert.True(gateway.WaitFor(from, "disconnect channel"));
        }

        [Fact]
        public void Scenes_AreReadAndWrittenForAllAddressesOrOne()
        {
            UseLink(CommunicationMode.USB);
            DALI dali = NewDali();
            Assert.True(Work(dali.readAddressInfoAsUSB));
            Assert.True(Work(dali.DownloadSceneInfo));
            // The 16 scene levels of address 2 must match the gateway's own table.
            Assert.Equal(Enumerable.Range(0, 16).Select(k => Hid.Gateway.Scenes[2, k]), dali.addressinfo[2].SceneLevel);
            // The byte cast wraps 255 to 0, so the value still differs after the increment.
            dali.addressinfo[2].SceneLevel[9] = (byte)(dali.addressinfo[2].SceneLevel[9] + 1);
            Assert.True(Work(dali.WriteSceneInfo));
            dali.addressinfo[0].SceneLevel[3] = (byte)(dali.addressinfo[0].SceneLevel[3] + 1);
            // Cleared first so that the check below proves the single-address write sets it.
            PublicVariable.IsManageScenesInfoSuccess = false;
            // WriteSceneInfo(0) writes address 0 alone, unlike the call above that writes them
            // all.
            Assert.True(Work(() => dali.WriteSceneInfo(0)));
            Assert.True(PublicVariable.IsManageScenesInfoSuccess);

            DALI again = NewDali();
            Assert.True(Work(again.readAddressInfoAsUSB));
            Assert.True(Work(again.DownloadSceneInfo));
            // A fresh read must return both changed scenes and all the unchanged ones.
            Assert.Equal(dali.addressinfo.Select(a => string.Join(",", a.SceneLevel)), again.addressinfo.Select(a => string.Join(",", a.SceneLevel)));
        }

        [Fact]
        public void NoAnswer_ReadFailsAfterTheTimeoutAndKeepsTheRecords()
        {
            UseLink(CommunicationMode.USB);
            DALI dali = NewDali("1/0/9");
            var before = dali.addressinfo;
            var sw = Stopwatch.StartNew();
            Assert.False(Work(dali.readAddressInfoAsUSB));
            // The read must give up after at least 2.5 s and well before 10 s.
            Assert.InRange(sw.ElapsedMilliseconds, 2500, 10000);
            // Assert.Same shows the failed read kept the same list object rather than replacing
            // it.
            Assert.Same(before, dali.addressinfo);
            // A timeout must not be reported as a cancel.
            Assert.False(PublicVariable.DownLoadCancel);
        }

        [Fact]
        public void Cancel_StopsAWaitingReadAtOnce()
        {
            UseLink(CommunicationMode.USB);
            DALI dali = NewDali("1/0/9");
            var sw = Stopwatch.StartNew();
            // StopDownload is called 300 ms after the read starts, while it waits for an answer
            // that never comes.
            Assert.False(Work(dali.readAddressInfoAsUSB, () => { Thread.Sleep(300); dali.StopDownload(); }));
            // The whole run, including the 300 ms delay, must end within 1.5 s.
            Assert.InRange(sw.ElapsedMilliseconds, 0, 1500);
            Assert.True(PublicVariable.DownLoadCancel);
        }

        private static string LampData(int mode, int target, string level)
        {
            // Builds 14 hex bytes: mode fills the fifth byte, target the sixth and level the
            // eighth. For example, (1, 5, "FE") gives "00 0D FF FF 01 05 01 FE 00 00 00 00 00 00".
            return "00 0D FF FF " + mode.ToString("X2") + " " + target.ToString("X2") + " 01 " + level + " 00 00 00 00 00 00";
        }

        [Fact]
        public void Lamp_UsbTelegramsAsFrmLamTestSendsThemSwitchTheLamp()
        {
            UseLink(CommunicationMode.USB);
            UsbSendReceive.StartReceive(Convert.ToInt32(PublicVariable.UsbCommunicationVid, 16), Convert.ToInt32(PublicVariable.UsbCommunicationPid, 16), 0);
            try
            {
                Assert.True(UsbSendReceive.WriteInfo("011309000800010F01000001"));
                // resetEmiType is signalled once the answer to the format query has been handled,
                // and that handling sets UsbSendReceive.EmiID.
                Assert.True(UsbSendReceive.resetEmiType.WaitOne(3000, false));
                SendRecive.EmiID = UsbSendReceive.EmiID;
                foreach (string level in new[] { "FE", "00" })
                {
                    // The format digit is put into the telegram's header, so the frame follows the
                    // format the interface reported.
                    Assert.True(UsbSendReceive.WriteInfo("01 13 21 00 08 00 19 01 0" + SendRecive.EmiID + " 00 00 11 00 8C E0 00 00 08 01 0F 00 80 " + LampData(1, 5, level)));
                    // Convert.ToByte("FE", 16) is 254, so the gateway's level for target 5 must
                    // follow each telegram.
                    Assert.Equal(Convert.ToByte(level, 16), Hid.Gateway.Level[5]);
                }
            }
            finally
            {
                // Stops the receiver even when an assertion fails, so later USB tests can start
                // their own.
                UsbSendReceive.EndReceive();
            }
        }

        [Fact]
        public void Usb_AfterFormatDetectionEachReportIsQueuedOnce_AndTheEmiReplyOfResponseEnableIsRead()
        {
            UseLink(CommunicationMode.USB);
            int vid = Convert.ToInt32(PublicVariable.UsbCommunicationVid, 16), pid = Convert.ToInt32(PublicVariable.UsbCommunicationPid, 16);
            // The format query must detect cEMI before reception starts.
            Assert.Equal("CEMI", KnxUSBCommunicate.showEMI(vid, pid));
            UsbSendReceive.StartReceive(vid, pid, 0);
            var hidIni = new IniReaderWriter(Path.Combine(Application.StartupPath, "Hid.ini"));
            try
            {
                // the interface confirms the telegram with one report
                Assert.True(UsbSendReceive.WriteInfo("01 13 21 00 08 00 19 01 03 00 00 11 00 8C E0 00 00 08 01 0F 00 80 " + LampData(1, 5, "FE")));
                // Gives the interface time to answer. The loop below then drains the queue until
                // ReceiveData returns null.
                Thread.Sleep(300);
                var reports = new List<byte[]>();
                for (byte[] r; (r = UsbSendReceive.ReceiveData) != null;)
                    reports.Add(r);
                // Exactly one report for one telegram, which shows no report was queued twice.
                Assert.Single(reports);

                // the gateway's acknowledgement 00 1C FF FF with its response flag 01, as an EMI2 interface reports it
                hidIni.WriteValue("KnxUsb", "Emi", "EMI2");
                var ack = (byte[])typeof(Hid).GetMethod("GetIndication", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new byte[] { 0x00, 0x1C, 0xFF, 0xFF, 0x01, 0, 0, 0, 0, 0, 0, 0, 0, 0 } });
                UsbSendReceive.EmiID = 2;
                // These flags put the receiver into DALI reply mode with EMI2 framing, so the
                // handler reads the response flag.
                UsbSendReceive.ReceiveForDALI = UsbSendReceive.isReadNext = true;
                PublicVariable.ResponseEnable = false;
                // The private report handler is called directly with the acknowledgement, as if
                // the device had sent it.
                typeof(UsbSendReceive).GetMethod("hid_DataReceived", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null, new Report(1, ack) });
                Assert.True(PublicVariable.ResponseEnable);
            }
            finally
            {
                // Restores the file, the format and the DALI flags for later tests.
                hidIni.WriteValue("KnxUsb", "Emi", "cEMI");
                UsbSendReceive.EmiID = 3;
                UsbSendReceive.ReceiveForDALI = UsbSendReceive.isReadNext = false;
                UsbSendReceive.EndReceive();
            }
        }

        [Fact]
        public void RawReceive_ReportsAnEphemeralSourcePortAsItIs()
        {
            // the program's raw-socket receiver, as DALI starts it for KNXnet/IP
            Receive.StartReceive(PublicVariable.NetipCommunicationIp, PublicVariable.NetipCommunicationPort);
            // The raw-socket receiver is held in a private static field, so the handler is
            // attached to it through reflection.
            var row = (RowSocket)typeof(Receive).GetField("row", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var reported = new List<string>();
            byte[] payload = Encoding.ASCII.GetBytes("port test");
            RowSocket.PacketArrivedEventHandler seen = (s, e) =>
            {
                // The first 8 bytes of the buffer are the UDP header. Only packets whose payload
                // is exactly the test text are counted.
                if (e.Protocol == "UDP" && e.MessageBuffer.Skip(8).SequenceEqual(payload))
                    lock (reported) reported.Add(e.OriginationPort);
            };
            row.OnPacketArrival += seen;
            try
            {
                // Port 0 lets the system choose the port, which must fall in the 32768 to 65535
                // range. The socket then sends to itself.
                using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    var local = (IPEndPoint)udp.Client.LocalEndPoint;
                    Assert.InRange(local.Port, 32768, 65535);
                    udp.Send(payload, payload.Length, local);
                    var sw = Stopwatch.StartNew();
                    // Polls for up to 2 s until the first report arrives.
                    while (sw.ElapsedMilliseconds < 2000 && reported.Count == 0)
                        Thread.Sleep(10);
                    lock (reported)
                        Assert.Equal(new[] { local.Port.ToString() }, reported.Distinct());
                }
            }
            finally
            {
                // Detached in finally so that no later traffic reaches this handler.
                row.OnPacketArrival -= seen;
            }
        }

        [Fact]
        public void Lamp_RoutingAndTunnellingTelegramsReachTheGateway()
        {
            UseLink(CommunicationMode.NetIP, NetipDownLoadWays.Broadcast);
            int from = gateway.Count;
            // the routing frame FrmLamTest builds: KNXnet/IP header, cEMI to the request group address 1/0/1
            Assert.True(new UDPSend().Send(GlobalClass.HexToByte("06 10 05 30 00 1F 11 00 8C E0 00 00 08 01 0F 00 80 " + LampData(1, 5, "FE"))));
            // The gateway logs a line naming the target and level it received.
            Assert.True(gateway.WaitFor(from, "lamp A5 level FE"));

            UseLink(CommunicationMode.NetIP, NetipDownLoadWays.PointToPoint);
            from = gateway.Count;
            // The gateway answers the search with its own address, so it must be the only server
            // listed.
            KnxNetIPAnotherCommunicate.getServerList();
            KnxNetIPAnotherCommunicate.ContinueThd = true;
            Assert.Equal(new[] { "127.0.0.2" }, KnxNetIPAnotherCommunicate.RouterIPList);
            KnxNetIPCommunicate.ipcommunicateway = 1;
            // Cleared so the loop below waits for this connect's response and not for an earlier
            // one.
            KnxNetIPAnotherCommunicate.isconnsurver = false;
            using (var udp = new UDPSend(3671, KnxNetIPAnotherCommunicate.RouterIP))
            {
                var send = new Send();
                udp.Sendmore(send.Connect_Request());
                var sw = Stopwatch.StartNew();
                while (!KnxNetIPAnotherCommunicate.isconnsurver && sw.ElapsedMilliseconds < 2000)
                    Thread.Sleep(10);
                Assert.True(KnxNetIPAnotherCommunicate.isconnsurver);
                int phAddress = 0;
                // Converts "1.1.10" into the numeric physical address, which is returned through
                // ref.
                PublicFunction.CheckPhAddress("1.1.10", ref phAddress);
                udp.Sendmore(send.TUNNLING_Request(0, phAddress, true, 0));
                string data = LampData(3, 0, "00");
                udp.Sendmore(GlobalClass.HexToByte(send.SendWriteMemoryWithTunnlingToGroupAddress(0x0801, 0, data.Length / 2, data, 1)));
                Assert.True(gateway.WaitFor(from, "lamp A63 level 00"));
                // Send.ChannelID is the channel taken from the connect response.
                udp.Sendmore(send.DisconnectRequest(Send.ChannelID));
            }
            // Cleared after the tunnel is closed.
            KnxNetIPAnotherCommunicate.ContinueThd = false;
            Assert.True(gateway.WaitFor(from, "disconnect channel"));
        }

        /// <summary>
        /// Starts a download twice on one instance and stops each 300 ms after it began (after its
        /// first progress report when afterProgress); returns every result reported meanwhile.
        /// </summary>
        private static List<CompleteStatus> StoppedTwice(Action<DownloadResultHander> onResult, Action<ProgressChangedHander> onProgress, Action start, Action stop, bool afterProgress)
        {
            // Both runs use the same instance, so its handlers are attached only once. A second
            // run's result reported twice, or left out, changes the count.
            var results = new List<CompleteStatus>();
            Stopwatch began = null;
            onResult(e => { lock (results) results.Add(e.Result); });
            // When afterProgress is set, the 300 ms count starts from the first progress report of
            // the run.
            onProgress(e => { if (began == null) began = Stopwatch.StartNew(); });
            for (int run = 1; run <= 2; run++)
            {
                began = afterProgress ? null : Stopwatch.StartNew();
                bool stopped = false;
                start();
                var sw = Stopwatch.StartNew();
                // Each run waits at least 500 ms and until it has reported its own result, for at
                // most 20 s. The 500 ms floor lets a late duplicate report show up in the count.
                while (sw.ElapsedMilliseconds < 20000 && (results.Count < run || sw.ElapsedMilliseconds < 500))
                {
                    // stop is called only once per run.
                    if (!stopped && began != null && began.ElapsedMilliseconds > 300)
                    {
                        stopped = true;
                        stop();
                    }
                    // Pumps the message loop so that handlers raised through it can run on this
                    // thread.
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            // Returns a copy taken under the lock.
            lock (results)
                return results.ToList();
        }

        [Fact]
        public void Download_EachStoppedDownloadOnOneInstanceIsReportedOnceAsCancelled()
        {
            int phAddress = 0;
            PublicFunction.CheckPhAddress("1.1.10", ref phAddress);
            byte[] data = { 1, 2, 3, 4 };

            // USB: no device acknowledges the block, so the stop comes while it waits.
            UseLink(CommunicationMode.USB);
            var usb = new KnxUSBCommunicate();
            // Two results means one for each stopped run.
            Assert.Equal(2, StoppedTwice(h => usb.DownloadResult += h, h => usb.ProgressChanged += h,
                () => usb.DownloadInfoToDevice(0, phAddress, data, PublicVariable.UsbCommunicationVid, Convert.ToInt32(PublicVariable.UsbCommunicationPid, 16), 0x4000), usb.StopDownload, false).Count);

            // KNXnet/IP routing frames, data shorter than one 12-byte chunk.
            UseLink(CommunicationMode.NetIP, NetipDownLoadWays.Broadcast);
            var routing = new KnxNetIPCommunicate();
            // Both routing runs must end as Cancel, and each must do so exactly once.
            Assert.Equal("Cancel,Cancel", string.Join(",", StoppedTwice(h => routing.DownloadResult += h, h => routing.ProgressChanged += h,
                () => routing.DownloadInfoToDevice(0, phAddress, data, "127.0.0.2", 3671, 0x4000), routing.StopDownload, true)));

            // KNXnet/IP tunnel: the stop comes while the last (only) chunk waits for its acknowledgement.
            UseLink(CommunicationMode.NetIP, NetipDownLoadWays.PointToPoint);
            var tunnel = new KnxNetIPAnotherCommunicate();
            Assert.Equal("Cancel,Cancel", string.Join(",", StoppedTwice(h => tunnel.DownloadResult += h, h => tunnel.ProgressChanged += h,
                () => tunnel.DownloadInfoToDevice(0, phAddress, data, "127.0.0.2", 3671, 0x4000), tunnel.StopDownload, true)));
        }

        /// <summary>
        /// Saves the choice through the dialog, forgets it, and loads it as FrmMain does at start.
        /// </summary>
        private static void SaveAndReload(FrmCommunicationModeSetup frm)
        {
            Ui.Click(frm, "btnSave_Click");
            // Confirms the save went through before the settings are overwritten.
            Assert.Equal("Settings saved.", Ui.Get<Label>(frm, "lblSaveHint").Text);
            // Overwrites every saved value with a different one, so that only
            // ReadCommunicationInfo can restore it from what was saved.
            PublicVariable.CommunicateMode = CommunicationMode.USB;
            PublicVariable.UsbCommunicationVid = PublicVariable.UsbCommunicationPid = "";
            PublicVariable.NetipCommunicationIp = "224.0.23.12";
            PublicVariable.netipdownloadways = NetipDownLoadWays.Broadcast;
            PublicVariable.NetipPtoPCommunicationIP = KnxNetIPAnotherCommunicate.SelectRouterIP = "";
            PublicFunction.ReadCommunicationInfo();
        }

        [Fact]
        public void CommunicationModeSetup_EachChosenLinkIsKeptForTheNextStart()
        {
            UseLink(CommunicationMode.USB);
            // Cleared so that the form opens with no USB device chosen.
            PublicVariable.UsbCommunicationVid = PublicVariable.UsbCommunicationPid = "";
            using (var frm = new FrmCommunicationModeSetup())
            {
                frm.Show();
                var usb = Ui.Get<ComboBox>(frm, "cboUsbDevice");
                Assert.Equal(new object[] { "16D0_0490" }, usb.Items.Cast<object>());
                // Saving with no device chosen must show only this message. Ui.Run gathers the
                // text that is shown.
                Assert.Equal(new[] { "Please select a USB device." }, Ui.Run(() => Ui.Click(frm, "btnSave_Click")));
                usb.SelectedIndex = 0;
                SaveAndReload(frm);
                Assert.Equal(new object[] { CommunicationMode.USB, "16D0", "0490" }, new object[] { PublicVariable.CommunicateMode, PublicVariable.UsbCommunicationVid, PublicVariable.UsbCommunicationPid });

                Ui.Get<RadioButton>(frm, "rbNetip").Checked = true;
                Ui.Get<RadioButton>(frm, "rbBroadcast").Checked = true;
                Ui.Get<TextBox>(frm, "txtIP").Text = "127.0.0.2";
                SaveAndReload(frm);
                // The port comes back as 3671 even though only the address was typed in.
                Assert.Equal(new object[] { CommunicationMode.NetIP, NetipDownLoadWays.Broadcast, "127.0.0.2", 3671 },
                    new object[] { PublicVariable.CommunicateMode, PublicVariable.netipdownloadways, PublicVariable.NetipCommunicationIp, PublicVariable.NetipCommunicationPort });

                Ui.Get<RadioButton>(frm, "rbPtoP").Checked = true;
                // Choosing tunnelling fills the server list from the search, which finds only the
                // gateway.
                Assert.Equal(new object[] { "127.0.0.2" }, Ui.Get<ComboBox>(frm, "cbServer").Items.Cast<object>());
                SaveAndReload(frm);
                Assert.Equal(new object[] { CommunicationMode.NetIP, NetipDownLoadWays.PointToPoint, "127.0.0.2", "127.0.0.2" },
                    new object[] { PublicVariable.CommunicateMode, PublicVariable.netipdownloadways, PublicVariable.NetipPtoPCommunicationIP, KnxNetIPAnotherCommunicate.SelectRouterIP });
            }
            UseLink(CommunicationMode.USB);
            using (var frm = new FrmCommunicationModeSetup())
            {
                frm.Show();
                // A new form opened on the saved USB settings must show that choice.
                Assert.True(Ui.Get<RadioButton>(frm, "rbUsb").Checked);
                Assert.Equal("16D0_0490", Ui.Get<ComboBox>(frm, "cboUsbDevice").Text);
            }

            // a saved server that does not answer now stays chosen when the form opens
            UseLink(CommunicationMode.NetIP, NetipDownLoadWays.PointToPoint);
            PublicVariable.NetipPtoPCommunicationIP = KnxNetIPAnotherCommunicate.SelectRouterIP = "127.0.0.9";
            using (var frm = new FrmCommunicationModeSetup())
            {
                frm.Show();
                Assert.Equal(new object[] { "127.0.0.2" }, Ui.Get<ComboBox>(frm, "cbServer").Items.Cast<object>());
                // Opening the form must not replace the saved server with one that was found.
                Assert.Equal(new[] { "127.0.0.9", "127.0.0.9" }, new[] { PublicVariable.NetipPtoPCommunicationIP, KnxNetIPAnotherCommunicate.SelectRouterIP });
            }
        }
    }
}
