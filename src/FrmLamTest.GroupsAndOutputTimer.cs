/*
 * Tests lamp outputs: it selects the current group, exchanges an address through FrmChangeAddress,
 * switches the current group fully on or off, and sends point-to-point or whole-line outputs
 * queued in flags. Every output goes through SendLampCommand, which frames a 14-byte command to
 * the group address in DL.Requeststring over USB, UDP broadcast or a KNXnet/IP tunnel. The on/off
 * button and the timer tick both check and set IsDealing, so each skips while the other is
 * sending. The timer runs only while chbOutput is checked.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    public partial class FrmLamTest : Form
    {
        /// <summary>
        /// 选择当前组(同 FrmDALIGroupEdit), 按钮Tag为组号0-15
        /// </summary>
        private void btnGroup1_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= 16; i++)
            {
                // Buttons btnGroup1 to btnGroup16 must exist, since Find(...)[0] throws otherwise;
                // each click loads both images again from the application folder.
                Button btn = (Button)this.Controls.Find("btnGroup" + Convert.ToString(i), true)[0];
                btn.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "groupnoselect.png"));
            }
            (sender as Button).Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "groupselect.png"));
            // Tag is zero-based while the title shows it one-based, e.g. Tag 3 gives "Current
            // Group:4".
            GroupID = Convert.ToInt32((sender as Button).Tag);
            PublicVariable.CurrentGroupID = GroupID;
            if (PublicVariable.ProgramLanguage == PublicVariable.constChanese)
            {
                this.Text = "当前组:" + Convert.ToString(GroupID + 1);
            }
            else
            {
                this.Text = "Current Group:" + Convert.ToString(GroupID + 1);
            }
            tslCurreentGroupValue.Text = Convert.ToString(GroupID + 1);
            setLampInfo2();
        }

        /// <summary>
        /// 交换地址: 右键所选的地址交换到一个空地址(FrmChangeAddress). 网关的确认经当前通讯方式的接收到达,
        /// 所以交换期间打开接收.
        /// </summary>
        private void tslExchanged_Click(object sender, EventArgs e)
        {
            if (PublicVariable.CommunicateMode == CommunicationMode.USB)
            {
                // Receiving starts first so the reply to the written request can be awaited; the
                // wait lasts at most 3 s and the exchange goes ahead whether or not a reply came.
                UsbSendReceive.StartReceive(Convert.ToInt32(PublicVariable.UsbCommunicationVid, 16), Convert.ToInt32(PublicVariable.UsbCommunicationPid, 16), 0);
                if (UsbSendReceive.WriteInfo("011309000800010F01000001"))
                {
                    UsbSendReceive.resetEmiType.WaitOne(3000, false);
                }
                UsbSendReceive.ReceiveForDALI = true;
                UsbSendReceive.isReadNext = true;
            }
            else
            {
                DALI.StartNetIPReceive();
                KnxCommunication.KnxNetIPCommunicate.ipcommunicateway = 1;
                KnxCommunication.KnxNetIPAnotherCommunicate.ContinueThd = true;
            }
            // The dialog is modal, so receiving stays open for as long as it is shown.
            FrmChangeAddress frm = new FrmChangeAddress(DL, AddressID, AddressID);
            frm.ShowDialog();
            if (PublicVariable.CommunicateMode == CommunicationMode.USB)
            {
                UsbSendReceive.isReadNext = false;
                UsbSendReceive.ReceiveForDALI = false;
                UsbSendReceive.EndReceive();
            }
            else
            {
                KnxCommunication.KnxNetIPAnotherCommunicate.ContinueThd = false;
            }
            // 交换后的地址显示
            for (int i = 0; i < 64; i++)
            {
                // Group boxes grpA0 to grpA63 are shown only for addresses whose IsExsit flag is
                // set after the exchange.
                GroupBox grp = (GroupBox)this.Controls.Find("grpA" + Convert.ToString(i), true)[0];
                grp.Visible = DL.addressinfo[i].IsExsit;
            }
            setLampInfo2();
        }

        /// <summary>
        /// 当前组全关(Tag 0)或全开(Tag 1)
        /// </summary>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            if (IsDealing)
                return;
            Cursor.Current = Cursors.WaitCursor;
            IsDealing = true;
            string strValue = Convert.ToString(((ToolStripItem)sender).Tag) == "1" ? "FE" : "00";
            // GroupID becomes two hex digits, e.g. group 10 gives "0A", so the command starts "00
            // 0D FF FF 02 0A 01". The send is synchronous, so the UI waits, and with USB that
            // includes a 1 s sleep.
            SendLampCommand("00 0D FF FF 02 " + GlobalClass.AddLeftZero(Convert.ToString(GroupID, 16), 2) + " 01 " + strValue + " 00 00 00 00 00 00");
            Cursor.Current = Cursors.Default;
            IsDealing = false;
        }

        /// <summary>
        /// 点击输出: USB方式打开端口(tslAll_Click 的点击输出分支直接写入), 并开启点对点方式的定时输出
        /// </summary>
        private void chbOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (PublicVariable.CommunicateMode == CommunicationMode.USB)
            {
                // Checking opens the USB port and refreshes SendRecive.EmiID if the request is
                // answered within 3 s; unchecking closes it. Other modes only toggle the timer.
                if (chbOutput.Checked)
                {
                    UsbSendReceive.StartReceive(Convert.ToInt32(PublicVariable.UsbCommunicationVid, 16), Convert.ToInt32(PublicVariable.UsbCommunicationPid, 16), 0);
                    if (UsbSendReceive.WriteInfo("011309000800010F01000001") && UsbSendReceive.resetEmiType.WaitOne(3000, false))
                    {
                        SendRecive.EmiID = UsbSendReceive.EmiID;
                    }
                }
                else
                {
                    UsbSendReceive.EndReceive();
                }
            }
            OutputTimer.Enabled = chbOutput.Checked;
        }

        /// <summary>
        /// 发送点对点方式只记下的输出(Selected、DesSelect、tslAll_Click)
        /// </summary>
        private void OutputTimer_Tick(object sender, EventArgs e)
        {
            // Returns early while a send is in progress or when no flag is pending.
            if (IsDealing || !(boolForPTPSelectedOutput || boolForPTPOutput || isDealAll))
                return;
            IsDealing = true;
            string strTag = GlobalClass.AddLeftZero(Convert.ToString(TagNumForTPTOutput, 16), 2);
            if (boolForPTPSelectedOutput)
            {
                // The selected and plain outputs share the tag TagNumForTPTOutput; up to three
                // commands go out in one tick, in this order, each flag cleared before its send.
                boolForPTPSelectedOutput = false;
                SendLampCommand("00 0D FF FF 01 " + strTag + " 01 " + strValueForPTPSelectedOutput + " 00 00 00 00 00 00");
            }
            if (boolForPTPOutput)
            {
                boolForPTPOutput = false;
                SendLampCommand("00 0D FF FF 01 " + strTag + " 01 " + strValueForPTPOutput + " 00 00 00 00 00 00");
            }
            if (isDealAll)
            {
                isDealAll = false;
                // The whole-line command carries 03 and a fixed 00 where the others carry a tag or
                // a group number.
                SendLampCommand("00 0D FF FF 03 00 01 " + strValueForPTPAllOutput + " 00 00 00 00 00 00");
            }
            IsDealing = false;
        }

        private void FrmLamTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unchecking runs chbOutput_CheckedChanged, which stops the timer and, with USB, ends
            // receiving before the form closes.
            chbOutput.Checked = false;
        }

        /// <summary>
        /// 按当前通讯方式把14字节的灯输出命令(十六进制, 可带空格)写到请求组地址, 同 tslAll_Click
        /// </summary>
        private void SendLampCommand(string strCEMI)
        {
            string[] strSeries = DL.Requeststring.Split('/');
            // The first part fills the upper five bits of the high byte and the second part the
            // lower three. E.g. "1/2/3": (1<<3)|2 = 10 gives "0A", the low byte is "03", and
            // GroupAddress is 10*256+3 = 2563.
            string strHighByte = GlobalClass.AddLeftZero(Convert.ToString((Convert.ToInt32(strSeries[0]) << 3) | Convert.ToInt32(strSeries[1]), 16), 2);
            string strLowByte = GlobalClass.AddLeftZero(Convert.ToString(Convert.ToInt32(strSeries[2]), 16), 2);
            int GroupAddress = Convert.ToInt32(strHighByte, 16) * 256 + Convert.ToInt32(strLowByte, 16);
            if (PublicVariable.CommunicateMode == CommunicationMode.USB)
            {
                // USB opens the port for each command, waits up to 3 s for the EmiID reply, writes
                // the frame with the group address and command, then sleeps 1 s before closing.
                UsbSendReceive.StartReceive(Convert.ToInt32(PublicVariable.UsbCommunicationVid, 16), Convert.ToInt32(PublicVariable.UsbCommunicationPid, 16), 0);
                if (UsbSendReceive.WriteInfo("011309000800010F01000001") && UsbSendReceive.resetEmiType.WaitOne(3000, false))
                {
                    SendRecive.EmiID = UsbSendReceive.EmiID;
                }
                UsbSendReceive.WriteInfo("01 13 21 00 08 00 19 01 0" + SendRecive.EmiID + " 00 00 11 00 8C E0 00 00 " + strHighByte + " " + strLowByte + " 0F 00 80 " + strCEMI);
                Thread.Sleep(1000);
                UsbSendReceive.EndReceive();
            }
            else if (PublicVariable.netipdownloadways == NetipDownLoadWays.Broadcast)
            {
                new UDPSend().Send(GlobalClass.HexToByte("06 10 05 30 00 1F 11 00 8C E0 00 00 " + strHighByte + " " + strLowByte + " 0F 00 80 " + strCEMI));
            }
            else
            {
                KnxCommunication.KnxNetIPAnotherCommunicate.getServerList();
                KnxCommunication.KnxNetIPAnotherCommunicate.ContinueThd = true;
                if (KnxCommunication.KnxNetIPAnotherCommunicate.RouterIPList.Count >= 1)
                {
                    KnxCommunication.KnxNetIPCommunicate.ipcommunicateway = 1;
                    // With one listed server its RouterIP is used, with several SelectRouterIP; if
                    // none is listed, nothing is sent.
                    string RountIP = KnxCommunication.KnxNetIPAnotherCommunicate.RouterIPList.Count == 1 ? KnxCommunication.KnxNetIPAnotherCommunicate.RouterIP : KnxCommunication.KnxNetIPAnotherCommunicate.SelectRouterIP;
                    KnxCommunication.KnxNetIPAnotherCommunicate.isconnsurver = false;
                    // Port 3671 is the standard KNXnet/IP port; the using block disposes the
                    // sender after the disconnect.
                    using (UDPSend routerSender = new UDPSend(3671, RountIP))
                    {
                        Send send = new Send();
                        int physicalAddress = 0;
                        routerSender.Sendmore(send.Connect_Request());
                        DateTime starttime = DateTime.Now;
                        // Polls every 10 ms until isconnsurver is set or PublicFunction.Compare of
                        // now and the start exceeds 2000; if the flag is never set, the tunnel
                        // steps are skipped.
                        while (!KnxCommunication.KnxNetIPAnotherCommunicate.isconnsurver && PublicFunction.Compare(DateTime.Now, starttime) <= 2000)
                        {
                            Thread.Sleep(10);
                        }
                        if (KnxCommunication.KnxNetIPAnotherCommunicate.isconnsurver)
                        {
                            PublicFunction.CheckPhAddress(DL.PhysicleAddress, ref physicalAddress);
                            // The tunnel request, the group write of the 14 command bytes and the
                            // disconnect go out in this order, with 500 ms pauses between them.
                            routerSender.Sendmore(send.TUNNLING_Request(0, physicalAddress, true, 0));
                            Thread.Sleep(500);
                            routerSender.Sendmore(GlobalClass.HexToByte(send.SendWriteMemoryWithTunnlingToGroupAddress(GroupAddress, 0, 14, strCEMI, 1)));
                            Thread.Sleep(500);
                            routerSender.Sendmore(send.DisconnectRequest(Send.ChannelID));
                        }
                    }
                    KnxCommunication.KnxNetIPAnotherCommunicate.ContinueThd = false;
                }
            }
        }
    }
}
