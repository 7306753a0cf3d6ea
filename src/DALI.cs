/*
 * Reads and writes the settings of the 64 addresses behind a DALI gateway over USB or KNXnet/IP,
 * either as routing broadcasts or through a tunnelling connection. Every public read or write goes
 * through Transfer, which opens the chosen link, runs a loop over the addresses and always closes
 * the link afterwards. Each loop step builds a 14-byte hex command and sends it with SendData to
 * the request group address. It then either polls a receive buffer through Request or polls an
 * acknowledge flag through Command. Replies arrive through static fields and global flags, so
 * transfers share that state and should not overlap.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using KnxCommunication;

namespace EnviorEib3._5
{
    /// <summary>
    /// DALI网关: 64个DALI地址的信息, 及经USB或KNXnet/IP(路由帧/点对点)的读写.
    /// 网关在请求组地址(Requeststring)上接收命令, 在回应组地址(Responsestring)上回复.
    /// 命令与回复都是14字节的组写数据 "00 命令 FF FF 地址 ...":
    ///   00 06 FF FF a                               读地址信息 -> 00 08 FF FF 标志|a 上电 故障 最小 最大 状态 版本 物理最小 组1-8 组9-16
    ///   00 13 FF FF a 上电 故障 最小 最大 组1-8 组9-16 写地址信息 -> 00 14 FF FF
    ///   00 09 FF FF a 段                            读场景(每段8个) -> 00 0A FF FF a 段 场景x8
    ///   00 19 FF FF a 段 场景x8                     写场景 -> 00 1A FF FF
    ///   00 0D FF FF 方式 地址 01 亮度               灯输出(方式 01 单个地址, 02 组, 03 全部), 无回复
    ///   00 02 FF FF 源 目标                         交换地址 -> 00 04 FF FF
    /// 标志: bit7 地址存在, bit6 地址重复. 状态: bit0 镇流器故障, bit1 灯故障.
    /// </summary>
    public class DALI
    {
        /// <summary>
        /// 请求组地址 "主/中/子"
        /// </summary>
        public string Requeststring = "";
        /// <summary>
        /// 回应组地址 "主/中/子"
        /// </summary>
        public string Responsestring = "";
        public string StrPerson = "";
        /// <summary>
        /// 网关物理地址 "区.线.设备"
        /// </summary>
        public string PhysicleAddress = "";
        /// <summary>
        /// Falcon方式的组写对象
        /// </summary>
        public EIBA.Interop.Falcon.IGroupDataTransfer _ptrGroupDataTransfer;
        /// <summary>
        /// 64个地址的信息, 下标即DALI地址
        /// </summary>
        public List<AddressInfo> addressinfo = new List<AddressInfo>();

        #region KNXnet/IP接收线程(KnxNetIPAnotherCommunicate)设置的值
        /// <summary>
        /// 隧道序号, 连接成功时置为255, 每发一帧先加1
        /// </summary>
        public static int ConnSeq = 0;
        /// <summary>
        /// 正在读取的DALI地址
        /// </summary>
        public static int AddressIDForPTP = 0;
        /// <summary>
        /// 等待点对点(隧道)方式的回复
        /// </summary>
        public static bool isnextPTP = false;
        /// <summary>
        /// 等待路由帧方式的回复
        /// </summary>
        public static bool isnextBrocast = false;
        /// <summary>
        /// 已收到所读地址的信息
        /// </summary>
        public static bool ReadSucceeForPTP = false;
        /// <summary>
        /// 收到的回复帧
        /// </summary>
        public static byte[] ReceiveDataForDALI = null;
        #endregion

        /// <summary>
        /// 一个DALI地址的信息
        /// </summary>
        public class AddressInfo
        {
            /// <summary>
            /// IsExsit and Isrepeation come from bits 7 and 6 of reply byte 4; isBarretterBreak and
            /// isLampBreak come from bits 0 and 1 of status byte 9.
            /// </summary>
            public bool IsExsit = false;
            public bool Isrepeation = false;
            public bool isLampBreak = false;
            public bool isBarretterBreak = false;
            /// <summary>
            /// These seven bytes are copied unchanged from reply bytes 5 to 11; WriteAddressInfo
            /// sends back only the first four.
            /// </summary>
            public byte POWER_ON_LEVEL_POS = 0;
            public byte SYSTEM_FAILURE_LEVEL_POS = 0;
            public byte MIN_LEVEL_POS = 0;
            public byte MAX_LEVEL_POS = 0;
            public byte STATUS_INFORMATION_POS = 0;
            public byte VERSION_NUMBER_POS = 0;
            public byte PHYSICAL_MIN_LEVEL_POS = 0;
            /// <summary>
            /// 16个组, 1表示属于该组
            /// </summary>
            public byte[] GroupInclude = new byte[16];
            /// <summary>
            /// 16个场景的亮度
            /// </summary>
            public byte[] SceneLevel = new byte[16];
        }

        /// <summary>
        /// Link for one transfer; CurrentLink maps the global communication settings onto it for
        /// the scene methods.
        /// </summary>
        private enum Link { USB, Broadcast, PointToPoint }

        /// <summary>
        /// 等待一次回复的时间(毫秒)与发送次数
        /// </summary>
        private const int ReplyTimeout = 1000;
        /// <summary>
        /// With three attempts of one second each, an unanswered address costs about 3 seconds. The
        /// loops stop at the first failure, so a silent gateway makes a whole read fail after
        /// roughly that time.
        /// </summary>
        private const int Retries = 3;
        /// <summary>
        /// 点对点方式收不到网关的确认, 每条写命令后等待的时间
        /// </summary>
        private const int PTPWritePause = 100;

        /// <summary>
        /// Set by Open and read by SendData, Request, ArmReceive and Close, so every step of a
        /// transfer uses the link that was opened.
        /// </summary>
        private Link link = Link.USB;
        /// <summary>
        /// Set by StopDownload and cleared by Open, so a stop requested before a transfer starts
        /// does not cancel that transfer.
        /// </summary>
        private bool isStop = false;
        /// <summary>
        /// Created in Open for both network links, then disposed and set back to null in Close; it
        /// stays null for USB.
        /// </summary>
        private UDPSend udpSend = null;

        public DALI()
        {
            // Fills 64 empty entries so the list index is the DALI address 0 to 63, and the write
            // loops, which run to addressinfo.Count, have data even before any read.
            for (int i = 0; i < 64; i++)
            {
                addressinfo.Add(new AddressInfo());
            }
        }

        #region 地址信息读写
        /// <summary>
        /// Each of the six public entry points only fixes the link; the address loop is the same
        /// for USB, routing broadcast and tunnelling.
        /// </summary>
        public bool readAddressInfoAsUSB()
        {
            return ReadAddressInfo(Link.USB);
        }

        public bool DownInfotoDALIasUSB()
        {
            return WriteAddressInfo(Link.USB);
        }

        public bool readAddressInfoAsNetIPBroad()
        {
            return ReadAddressInfo(Link.Broadcast);
        }

        public bool DownInfotoDALIasBrocast()
        {
            return WriteAddressInfo(Link.Broadcast);
        }

        public bool readAddressInfoAsPTP()
        {
            return ReadAddressInfo(Link.PointToPoint);
        }

        public bool DownInfotoDALIasPTP()
        {
            return WriteAddressInfo(Link.PointToPoint);
        }

        /// <summary>
        /// 读取64个地址的信息, 全部读到才替换addressinfo
        /// </summary>
        private bool ReadAddressInfo(Link l)
        {
            return Transfer(l, () =>
            {
                bool result = true;
                List<AddressInfo> list = new List<AddressInfo>();
                // The loop stops at the first address that gets no reply, so later addresses are
                // never asked.
                for (int i = 0; result && i < 64; i++)
                {
                    // The request is 4 command bytes, the address byte and nine zero bytes, 14
                    // bytes in all; the reply must carry code 0x08 and the same address.
                    byte[] data = Request("0006FFFF" + Hex(i) + "000000000000000000", i, 0x08);
                    if (data == null)
                    {
                        result = false;
                        break;
                    }
                    AddressInfo ai = new AddressInfo();
                    // Byte 4 holds the address together with the two flags, which is why Request
                    // masks it with 0x3F when matching.
                    ai.IsExsit = (data[4] & 0x80) != 0;
                    ai.Isrepeation = (data[4] & 0x40) != 0;
                    ai.POWER_ON_LEVEL_POS = data[5];
                    ai.SYSTEM_FAILURE_LEVEL_POS = data[6];
                    ai.MIN_LEVEL_POS = data[7];
                    ai.MAX_LEVEL_POS = data[8];
                    ai.STATUS_INFORMATION_POS = data[9];
                    ai.VERSION_NUMBER_POS = data[10];
                    ai.PHYSICAL_MIN_LEVEL_POS = data[11];
                    ai.isBarretterBreak = (data[9] & 0x01) != 0;
                    ai.isLampBreak = (data[9] & 0x02) != 0;
                    for (int g = 0; g < 16; g++)
                    {
                        // Groups 0-7 come from byte 12 and groups 8-15 from byte 13, low bit
                        // first. For group 9, 9/8 = 1 selects byte 13 and 9%8 = 1 selects bit 1.
                        ai.GroupInclude[g] = (byte)((data[12 + g / 8] >> (g % 8)) & 0x01);
                    }
                    list.Add(ai);
                    // Percent after each address: address 0 gives 1, address 31 gives 50, address
                    // 63 gives 100.
                    ReportProgress((i + 1) * 100 / 64);
                }
                if (result)
                {
                    addressinfo = list;
                }
                return result;
            });
        }

        /// <summary>
        /// 把存在的地址的组与亮度设置写入网关
        /// </summary>
        private bool WriteAddressInfo(Link l)
        {
            return Transfer(l, () =>
            {
                bool result = true;
                // Runs over all addressinfo entries but stops at the first write that is not
                // acknowledged.
                for (int i = 0; result && i < addressinfo.Count; i++)
                {
                    AddressInfo ai = addressinfo[i];
                    // Addresses not marked as existing send nothing but still count toward
                    // progress.
                    if (ai.IsExsit)
                    {
                        int groups = 0;
                        // Packs GroupInclude back into a 16-bit mask with group g at bit g, where
                        // only the value 1 counts. Groups 0 and 9 give 0x0201, sent as low byte 01
                        // then high byte 02, matching the read layout.
                        for (int g = 0; g < 16; g++)
                        {
                            if (ai.GroupInclude[g] == 1)
                            {
                                groups |= 1 << g;
                            }
                        }
                        // Bytes: 00 13 FF FF, the address, four levels, two group bytes and three
                        // zero pad bytes, 14 in all; success needs ack code 0x14.
                        result = Command("0013FFFF" + Hex(i) + Hex(ai.POWER_ON_LEVEL_POS) + Hex(ai.SYSTEM_FAILURE_LEVEL_POS)
                            + Hex(ai.MIN_LEVEL_POS) + Hex(ai.MAX_LEVEL_POS) + Hex(groups & 0xFF) + Hex(groups >> 8) + "000000", 0x14);
                    }
                    ReportProgress((i + 1) * 100 / addressinfo.Count);
                }
                return result;
            });
        }
        #endregion

        #region 场景信息读写(按当前通讯方式)
        /// <summary>
        /// 读取存在的地址的16个场景亮度
        /// </summary>
        public bool DownloadSceneInfo()
        {
            // Uses the link from the global settings instead of one chosen by the caller.
            return Transfer(CurrentLink(), () =>
            {
                bool result = true;
                for (int i = 0; result && i < addressinfo.Count; i++)
                {
                    AddressInfo ai = addressinfo[i];
                    // Each existing address is read in two parts of eight scenes; addresses not
                    // marked as existing send nothing.
                    for (int part = 0; result && ai.IsExsit && part < 2; part++)
                    {
                        // The reply must carry code 0x0A and the address; its scene levels start
                        // at byte 6, after the address and part bytes.
                        byte[] data = Request("0009FFFF" + Hex(i) + Hex(part) + "0000000000000000", i, 0x0A);
                        if (data == null)
                        {
                            result = false;
                            break;
                        }
                        // Levels are written straight into the entry, so if a later request fails,
                        // the parts already read stay updated.
                        Array.Copy(data, 6, ai.SceneLevel, part * 8, 8);
                    }
                    ReportProgress((i + 1) * 100 / addressinfo.Count);
                }
                return result;
            });
        }

        /// <summary>
        /// 写入存在的地址的场景亮度
        /// </summary>
        public bool WriteSceneInfo()
        {
            return Transfer(CurrentLink(), () =>
            {
                bool result = true;
                for (int i = 0; result && i < addressinfo.Count; i++)
                {
                    if (addressinfo[i].IsExsit)
                    {
                        // The loop stops at the first address whose scenes are not acknowledged.
                        result = WriteScene(i);
                    }
                    ReportProgress((i + 1) * 100 / addressinfo.Count);
                }
                return result;
            });
        }

        /// <summary>
        /// 写入一个地址的场景亮度, 结果也放在 PublicVariable.IsManageScenesInfoSuccess
        /// </summary>
        public bool WriteSceneInfo(byte address)
        {
            // Unlike the loop version, this sends without checking IsExsit and reports no
            // progress.
            bool result = Transfer(CurrentLink(), () => WriteScene(address));
            PublicVariable.IsManageScenesInfoSuccess = result;
            return result;
        }

        /// <summary>
        /// 打开链路后执行一次传输, 出错为 false, 最后总是关闭链路
        /// </summary>
        private bool Transfer(Link l, Func<bool> work)
        {
            bool result = false;
            try
            {
                // When Open fails, work never runs, but Close in the finally block still undoes
                // whatever Open had set up.
                result = Open(l) && work();
            }
            catch (Exception ex)
            {
                // Any exception, including one from Open or from parsing the group address, is
                // only written to debug output and becomes false.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                result = false;
            }
            finally
            {
                Close();
            }
            return result;
        }

        private bool WriteScene(int address)
        {
            AddressInfo ai = addressinfo[address];
            bool result = true;
            for (int part = 0; result && part < 2; part++)
            {
                // Part 0 carries scenes 0-7 and part 1 scenes 8-15, each 4+1+1+8 = 14 bytes,
                // acknowledged with code 0x1A; part 1 is skipped if part 0 fails.
                result = Command("0019FFFF" + Hex(address) + Hex(part) + GlobalClass.ByteToHex(ai.SceneLevel, part * 8, 8), 0x1A);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 停止正在进行的读写: 等待中的读写返回false, 并记为取消(PublicVariable.DownLoadCancel)
        /// </summary>
        public void StopDownload()
        {
            // Only raises flags; the running loop notices them at its next IsCancel check inside
            // the wait loops.
            isStop = true;
            GlobalClass.IsDownloadReturn = true;
            if (PublicVariable.calculationWorker != null && PublicVariable.calculationWorker.WorkerSupportsCancellation)
            {
                PublicVariable.calculationWorker.CancelAsync();
            }
        }

        /// <summary>
        /// 启动KNXnet/IP接收: 原始套接字、应答线程与接收处理线程(各只启动一次)
        /// </summary>
        public static void StartNetIPReceive()
        {
            Receive.StartReceive(PublicVariable.NetipCommunicationIp, PublicVariable.NetipCommunicationPort);
            UDPReceive.ACKThdStart();
            if (KnxNetIPAnotherCommunicate.UDPReceiveThd == null)
            {
                KnxNetIPAnotherCommunicate.startthread();
            }
        }

        #region 通讯
        /// <summary>
        /// USB mode takes precedence over the download way; any network way other than Broadcast
        /// means tunnelling.
        /// </summary>
        private static Link CurrentLink()
        {
            if (PublicVariable.CommunicateMode == CommunicationMode.USB)
            {
                return Link.USB;
            }
            if (PublicVariable.netipdownloadways == NetipDownLoadWays.Broadcast)
            {
                return Link.Broadcast;
            }
            return Link.PointToPoint;
        }

        /// <summary>
        /// 打开通讯: USB 打开设备并查询接口格式; 路由帧方式启动接收; 点对点方式搜索路由器并建立隧道连接
        /// </summary>
        private bool Open(Link l)
        {
            // The link is stored first so Close knows what to undo even when Open fails part way;
            // the stop and return flags are reset for the new transfer.
            link = l;
            isStop = false;
            GlobalClass.IsDownloadReturn = false;
            if (l == Link.USB)
            {
                int phAddress = 0;
                PublicFunction.CheckPhAddress(PhysicleAddress, ref phAddress);
                // VID and PID are stored as hex strings, hence base 16.
                UsbSendReceive.StartReceive(Convert.ToInt32(PublicVariable.UsbCommunicationVid, 16), Convert.ToInt32(PublicVariable.UsbCommunicationPid, 16), phAddress);
                UsbSendReceive.ReceiveForDALI = true;
                // The event is reset before the query is sent, so only a signal that follows this
                // query ends the wait of up to 3 seconds.
                UsbSendReceive.resetEmiType.Reset();
                if (!UsbSendReceive.WriteInfo("011309000800010F01000001") || !UsbSendReceive.resetEmiType.WaitOne(3000, false))
                {
                    return false;
                }
                // The reported interface format decides, in SendData and Request, between the cEMI
                // frame (EmiID 3) and the EMI frame and their data offsets.
                SendRecive.EmiID = UsbSendReceive.EmiID;
                KnxUSBCommunicate.EmiIDSta = SendRecive.EmiID;
                return true;
            }

            // Both network links need the receive side running before anything is sent.
            StartNetIPReceive();
            Send.ipaddr = GlobalClass.GetIPAddress();
            KnxNetIPCommunicate.ipcommunicateway = 1;
            if (l == Link.Broadcast)
            {
                // Routing has no connection handshake; Open succeeds as soon as the sender exists.
                KnxNetIPAnotherCommunicate.ContinueThd = true;
                udpSend = new UDPSend();
                return true;
            }

            // Tunnelling first searches for routers; when the list stays empty, Open fails.
            KnxNetIPAnotherCommunicate.getServerList();
            KnxNetIPAnotherCommunicate.ContinueThd = true;
            if (KnxNetIPAnotherCommunicate.RouterIPList.Count == 0 || IsCancel())
            {
                return false;
            }
            // With one router its address is used directly; with several, the user-selected one is
            // used.
            string routerIP = KnxNetIPAnotherCommunicate.RouterIPList.Count == 1 ? KnxNetIPAnotherCommunicate.RouterIP : KnxNetIPAnotherCommunicate.SelectRouterIP;
            // 3671 is the standard KNXnet/IP port.
            udpSend = new UDPSend(3671, routerIP);
            // Cleared before the connect request so only a response to this request ends the wait,
            // which polls every 10 ms for up to 2 seconds.
            KnxNetIPAnotherCommunicate.isconnsurver = false;
            udpSend.Sendmore(new Send().Connect_Request());
            DateTime start = DateTime.Now;
            while (!KnxNetIPAnotherCommunicate.isconnsurver && (DateTime.Now - start).TotalMilliseconds < 2000)
            {
                if (IsCancel())
                {
                    return false;
                }
                Thread.Sleep(10);
            }
            return KnxNetIPAnotherCommunicate.isconnsurver;
        }

        /// <summary>
        /// 关闭通讯(点对点方式断开隧道连接)
        /// </summary>
        private void Close()
        {
            if (link == Link.USB)
            {
                UsbSendReceive.isReadNext = false;
                UsbSendReceive.ReceiveForDALI = false;
                UsbSendReceive.EndReceive();
                return;
            }
            // Clears the wait flags that ArmReceive raised for network replies.
            isnextPTP = false;
            isnextBrocast = false;
            if (udpSend != null)
            {
                // A disconnect request is sent only for a tunnel that is marked connected.
                if (link == Link.PointToPoint && KnxNetIPAnotherCommunicate.isconnsurver)
                {
                    udpSend.Sendmore(new Send().DisconnectRequest(Send.ChannelID));
                    KnxNetIPAnotherCommunicate.isconnsurver = false;
                }
                udpSend.Dispose();
                udpSend = null;
            }
            KnxNetIPAnotherCommunicate.ContinueThd = false;
        }

        /// <summary>
        /// 向请求组地址发送14字节数据
        /// </summary>
        private bool SendData(string data)
        {
            // The request group address is packed into 16 bits and written as four hex digits:
            // "1/2/3" gives 0x0A03, so dst is "0A03".
            int groupAddress = GetGroupAddress(Requeststring);
            string dst = GlobalClass.AddLeftZero(groupAddress.ToString("X"), 4);
            if (link == Link.USB)
            {
                // The frame prefix depends on the interface format reported at open time.
                if (SendRecive.EmiID == 3)
                {
                    return UsbSendReceive.WriteInfo(SendRecive.GetReport("1100BCE00000" + dst + "0F0080" + data));
                }
                return UsbSendReceive.WriteInfo(SendRecive.GetReport("11BC0000" + dst + "EF0080" + data));
            }
            if (link == Link.Broadcast)
            {
                // Routing frame length 31 = 6 header bytes + 11 bytes before the data + 14 data
                // bytes.
                return udpSend.Send(GlobalClass.HexToByte(new NetipHeader(0x0530, 31).SetHeader() + "2900BCE00000" + dst + "0F0080" + data));
            }
            // After a connect sets ConnSeq to 255, the first tunnelled frame uses (255+1)%256 = 0.
            ConnSeq = (ConnSeq + 1) % 256;
            return udpSend.Sendmore(GlobalClass.HexToByte(new Send().SendWriteMemoryWithTunnlingToGroupAddress(groupAddress, 0, 14, data, ConnSeq)));
        }

        /// <summary>
        /// 发送读命令并等待该地址的回复, 返回回复的14字节数据; 超时、失败或取消返回null
        /// </summary>
        private byte[] Request(string data, int address, int replyCode)
        {
            // Up to three attempts; each one waits up to one second for a reply, polling every 10
            // ms.
            for (int i = 0; i < Retries; i++)
            {
                if (IsCancel())
                {
                    return null;
                }
                // 发送前已有的回复不算; 回复字段只由接收线程写入
                byte[] stale = ArmReceive(address);
                if (!SendData(data))
                {
                    return null;
                }
                DateTime start = DateTime.Now;
                while ((DateTime.Now - start).TotalMilliseconds < ReplyTimeout)
                {
                    if (IsCancel())
                    {
                        return null;
                    }
                    // USB replies are read from the USB receiver's buffer, network replies from
                    // ReceiveDataForDALI.
                    byte[] frame = link == Link.USB ? UsbSendReceive.ReceiveDataForDALI : ReceiveDataForDALI;
                    // The reference comparison with stale skips the frame that was already present
                    // before sending.
                    if (frame != null && frame != stale)
                    {
                        // USB: cEMI 数据从22起, EMI 从20起; 路由帧从17起, 隧道帧从21起
                        int offset = link == Link.USB ? (UsbSendReceive.EmiID == 3 ? 22 : 20) : (frame[2] == 0x04 ? 21 : 17);
                        // A match needs 14 bytes after offset, the expected reply code in byte 1,
                        // and the address in byte 4 after masking off the two flag bits. For
                        // example, a duplicate flag on address 5 gives 0x45, which still matches
                        // 5.
                        if (frame.Length >= offset + 14 && frame[offset + 1] == replyCode && (frame[offset + 4] & 0x3F) == address)
                        {
                            // The copy starts at the leading 00 byte, so callers index it like the
                            // command table: code at 1, address at 4.
                            return GlobalClass.ByteToByte(frame, offset, 14);
                        }
                        // 不是所等的回复(或尚未复制完), 继续等待
                        ArmReceive(address);
                    }
                    Thread.Sleep(10);
                }
            }
            return null;
        }

        private byte[] ArmReceive(int address)
        {
            if (link == Link.USB)
            {
                // USB asks the receiver for the next frame and returns the current buffer as the
                // stale one.
                UsbSendReceive.isReadNext = true;
                return UsbSendReceive.ReceiveDataForDALI;
            }
            // For network links, this clears the success flag, sets the address being read and
            // raises only the wait flag of the current link before returning the current buffer.
            ReadSucceeForPTP = false;
            AddressIDForPTP = address;
            isnextBrocast = link == Link.Broadcast;
            isnextPTP = link == Link.PointToPoint;
            return ReceiveDataForDALI;
        }

        /// <summary>
        /// 发送写命令并等待网关确认(00 ackCode FF FF). 点对点方式收不到确认, 发出即可.
        /// </summary>
        private bool Command(string data, int ackCode)
        {
            for (int i = 0; i < Retries; i++)
            {
                if (IsCancel())
                {
                    return false;
                }
                if (link == Link.USB)
                {
                    UsbSendReceive.isReadNext = true;
                }
                // The acknowledge flag is cleared before each send, so an acknowledgement left
                // from an earlier command is not counted.
                SetAck(ackCode, false);
                if (!SendData(data))
                {
                    return false;
                }
                // Tunnelling returns after a 100 ms pause on the first attempt, so its retry loop
                // never repeats and success only means the frame was sent.
                if (link == Link.PointToPoint)
                {
                    Thread.Sleep(PTPWritePause);
                    return !IsCancel();
                }
                DateTime start = DateTime.Now;
                while ((DateTime.Now - start).TotalMilliseconds < ReplyTimeout)
                {
                    if (IsCancel())
                    {
                        return false;
                    }
                    // Polls the flag chosen by ackCode every 10 ms for up to one second per
                    // attempt.
                    if (GetAck(ackCode))
                    {
                        return true;
                    }
                    Thread.Sleep(10);
                }
            }
            return false;
        }

        private static bool GetAck(int ackCode)
        {
            // Code 0x14 (address info) has its own flag; every other code, here 0x1A for scenes,
            // uses IsAddressManageSuccess5.
            return ackCode == 0x14 ? PublicVariable.IsAddressManageSuccess : PublicVariable.IsAddressManageSuccess5;
        }

        private static void SetAck(int ackCode, bool value)
        {
            if (ackCode == 0x14)
            {
                PublicVariable.IsAddressManageSuccess = value;
            }
            else
            {
                PublicVariable.IsAddressManageSuccess5 = value;
            }
        }

        /// <summary>
        /// 已要求停止时记为取消
        /// </summary>
        private bool IsCancel()
        {
            System.ComponentModel.BackgroundWorker worker = PublicVariable.calculationWorker;
            // True when StopDownload was called or the shared worker is busy with a pending
            // cancel; DownLoadCancel is then set as a side effect on every true result.
            if (isStop || (worker != null && worker.IsBusy && worker.CancellationPending))
            {
                PublicVariable.DownLoadCancel = true;
                return true;
            }
            return false;
        }

        private static void ReportProgress(int percent)
        {
            System.ComponentModel.BackgroundWorker worker = PublicVariable.calculationWorker;
            // Progress is reported only while the shared worker is busy and accepts progress
            // reports; otherwise it is dropped.
            if (worker != null && worker.IsBusy && worker.WorkerReportsProgress)
            {
                worker.ReportProgress(percent);
            }
        }

        /// <summary>
        /// "主/中/子" 转为组地址: 主4位, 中3位, 子8位
        /// </summary>
        private static int GetGroupAddress(string address)
        {
            string[] parts = address.Split('/');
            // Main group uses bits 11-15, middle group bits 8-10 and sub group bits 0-7: 1/2/3
            // gives 2048 + 512 + 3 = 2563. A string without three numeric parts throws, which
            // Transfer turns into false.
            return (Convert.ToInt32(parts[0]) << 11) | (Convert.ToInt32(parts[1]) << 8) | Convert.ToInt32(parts[2]);
        }

        private static string Hex(int value)
        {
            // Two-digit uppercase hex: 10 gives "0A"; values above 255 give more than two digits.
            return GlobalClass.AddLeftZero(value.ToString("X"), 2);
        }
        #endregion
    }

    /// <summary>
    /// 地址信息文件(ini)的节名与键名: 节 SectionDALI + 地址号, 每个键一个值, GroupInclude 为16个以逗号分开的0/1
    /// </summary>
    public static class DALIFileName
    {
        /// <summary>
        /// The value key names match the AddressInfo field names they hold.
        /// </summary>
        public const string SectionDALI = "DALI";
        public const string POWER_ON_LEVEL_POS = "POWER_ON_LEVEL_POS";
        public const string SYSTEM_FAILURE_LEVEL_POS = "SYSTEM_FAILURE_LEVEL_POS";
        public const string MIN_LEVEL_POS = "MIN_LEVEL_POS";
        public const string MAX_LEVEL_POS = "MAX_LEVEL_POS";
        public const string STATUS_INFORMATION_POS = "STATUS_INFORMATION_POS";
        public const string VERSION_NUMBER_POS = "VERSION_NUMBER_POS";
        public const string PHYSICAL_MIN_LEVEL_POS = "PHYSICAL_MIN_LEVEL_POS";
        public const string GroupInclude = "GroupInclude";
    }
}
