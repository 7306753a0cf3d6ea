/*
 * Sends one group write to the address in DL.Requeststring when the toolbar's all-lamps command
 * runs, and handles the other toolbar and lamp-picture events of the lamp test form. tslAll_Click
 * turns the "main/middle/sub" text and the tslcbAll selection into a 31-byte frame. It then sends
 * that frame over USB, as a UDP broadcast, or through a tunnel opened to a router, depending on
 * PublicVariable.CommunicateMode and netipdownloadways. The chbOutput check box picks between a
 * light path that reuses the existing connection state and a full path that opens and closes its
 * own connection. Flags shared with the rest of the class, such as IsDealing, isDealAll,
 * SetVisibleIndex, isShowRemark and isOpen, are read and written by these handlers.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data.SqlTypes;
using System.Net.Sockets;


namespace EnviorEib3._5
{
    public partial class FrmLamTest : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds and sends one frame for the address in DL.Requeststring. btnAll_Click also calls
        /// it with null arguments, which it never reads. Both branches build the same bytes; they
        /// differ only in how much connection setup they do.
        /// </summary>
        private void tslAll_Click(object sender, EventArgs e)
        {
            // When checked, the USB path reuses SendRecive.EmiID without asking the device again,
            // and the NetIP point-to-point path only records the value for other code. There is no
            // IsDealing guard on this branch.
            if (chbOutput.Checked)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                byte[] writearray;
                // Indexes that are never assigned below stay 0, so only the listed positions carry
                // non-zero bytes.
                writearray = new byte[31];
                writearray[0] = 0x06;
                writearray[1] = 0x10;
                writearray[2] = 0x05;
                writearray[3] = 0x30;
                writearray[5] = 0x1f;
                writearray[6] = 0x11;
                writearray[8] = 0x8c;
                writearray[9] = 0xe0;
                int intMain, intMiddle, intSub;
                // DL.Requeststring must hold at least three '/'-separated integers; fewer parts or
                // non-numeric text makes Split or Convert throw before anything is sent.
                intMain = Convert.ToInt32(DL.Requeststring.Split('/')[0]);
                intMiddle = Convert.ToInt32(DL.Requeststring.Split('/')[1]);
                intSub = Convert.ToInt32(DL.Requeststring.Split('/')[2]);
                String strHighByte="";
                // The binary strings are padded to fixed widths so that each part takes a known
                // number of bit positions in the high byte.
                String strMainBits = Convert.ToString(intMain, 2);
                String strMiddleBits = Convert.ToString(intMiddle, 2);
                strMainBits = GlobalClass.AddLeftZero(strMainBits, 4);
                strMiddleBits = GlobalClass.AddLeftZero(strMiddleBits, 3);

                // Packs the first two parts into one high byte as a 0 bit, 4 bits of intMain, then 3
                // bits of intMiddle. For "1/2/3": "0"+"0001"+"010" gives 0x0A. The sub part "03" becomes
                // the low byte, so GroupAddress = 0x0A*256 + 3 = 2563.
                strHighByte = "0" + strMainBits + strMiddleBits;
                // The hex text is lower case here, while the USB string puts it next to upper-case
                // literals; the receiver parses both the same way, and Convert.ToByte reads either
                // case.
                strHighByte = String.Format("{0:x}", Convert.ToInt32(strHighByte, 2));
                strHighByte = GlobalClass.AddLeftZero(strHighByte, 2);

                // The sub part goes straight to hex, e.g. 3 gives "3", which is padded to "03".
                String strLowByte = Convert.ToString(intSub, 16);
                strLowByte = GlobalClass.AddLeftZero(strLowByte, 2);
                int GroupAddress = Convert.ToInt32(strHighByte, 16) * 256 + Convert.ToInt32(strLowByte, 16);
                writearray[12] = Convert.ToByte(strHighByte, 16);
                writearray[13] = Convert.ToByte(strLowByte, 16);
                writearray[14] = 0x0f;
                writearray[16] = 0x80;
                writearray[18] = 0x0d;
                writearray[19] = 0xff;
                writearray[20] = 0xff;
                writearray[21] = 0x03;
                writearray[23] = 0x01;
                // "FE" is also the else case below, so a SelectedIndex of -1 (nothing selected) or
                // any index above 19 sends 0xFE.
                string strValueForPtpOne = "FE";
                // Each combo index maps to one byte. The byte is stored both at writearray[24] for
                // UDP and as two-digit hex text for the USB and tunnelling strings, so the two
                // must be kept in step when the list changes.
                if (tslcbAll.SelectedIndex == 0)
                {
                    writearray[24] = 0x00;
                    strValueForPtpOne = "00";
                }
                else if (tslcbAll.SelectedIndex == 1)
                {
                    writearray[24] = 0x91;
                    strValueForPtpOne = "91";
                }
                else if (tslcbAll.SelectedIndex == 2)
                {
                    writearray[24] = 0xaa;
                    strValueForPtpOne = "AA";
                }
                else if (tslcbAll.SelectedIndex == 3)
                {
                    writearray[24] = 0xb9;
                    strValueForPtpOne = "B9";
                }
                else if (tslcbAll.SelectedIndex == 4)
                {
                    writearray[24] = 0xc3;
                    strValueForPtpOne = "C3";
                }
                else if (tslcbAll.SelectedIndex == 5)
                {
                    writearray[24] = 0xcc;
                    strValueForPtpOne = "CC";
                }
                else if (tslcbAll.SelectedIndex == 6)
                {
                    writearray[24] = 0xd2;
                    strValueForPtpOne = "D2";
                }
                else if (tslcbAll.SelectedIndex == 7)
                {
                    writearray[24] = 0xd8;
                    strValueForPtpOne = "D8";
                }
                else if (tslcbAll.SelectedIndex == 8)
                {
                    writearray[24] = 0xdd;
                    strValueForPtpOne = "DD";
                }
                else if (tslcbAll.SelectedIndex == 9)
                {
                    writearray[24] = 0xe1;
                    strValueForPtpOne = "E1";
                }
                else if (tslcbAll.SelectedIndex == 10)
                {
                    writearray[24] = 0xe5;
                    strValueForPtpOne = "E5";
                }
                else if (tslcbAll.SelectedIndex == 11)
                {
                    writearray[24] = 0xe8;
                    strValueForPtpOne = "E8";
                }
                else if (tslcbAll.SelectedIndex == 12)
                {
                    writearray[24] = 0xeb;
                    strValueForPtpOne = "EB";
                }
                else if (tslcbAll.SelectedIndex == 13)
                {
                    writearray[24] = 0xee;
                    strValueForPtpOne = "EE";
                }
                else if (tslcbAll.SelectedIndex == 14)
                {
                    writearray[24] = 0xf1;
                    strValueForPtpOne = "F1";
                }
                else if (tslcbAll.SelectedIndex == 15)
                {
                    writearray[24] = 0xf4;
                    strValueForPtpOne = "F4";
                }
                else if (tslcbAll.SelectedIndex == 16)
                {
                    writearray[24] = 0xf6;
                    strValueForPtpOne = "F6";
                }
                else if (tslcbAll.SelectedIndex == 17)
                {
                    writearray[24] = 0xf8;
                    strValueForPtpOne = "F8";
                }
                else if (tslcbAll.SelectedIndex == 18)
                {
                    writearray[24] = 0xfa;
                    strValueForPtpOne = "FA";
                }
                else if (tslcbAll.SelectedIndex == 19)
                {
                    writearray[24] = 0xfc;
                    strValueForPtpOne = "FC";
                }
                else
                {
                    writearray[24] = 0xfe;
                    strValueForPtpOne = "FE";
                }
                // In NetIP point-to-point mode this branch sends nothing itself. It only sets
                // isDealAll and strValueForPTPAllOutput for other code in the class to act on.
                if (PublicVariable.CommunicateMode == CommunicationMode.NetIP)
                {
                    if (PublicVariable.netipdownloadways == NetipDownLoadWays.PointToPoint)
                    {
                        isDealAll = true;
                        strValueForPTPAllOutput = strValueForPtpOne;
                    }
                }
                UDPSend udp = new UDPSend();
                if (PublicVariable.CommunicateMode == CommunicationMode.USB)
                {
                    // After its own prefix and the EmiID digit, this text repeats bytes 6 to 30 of
                    // writearray: "11 00 8C E0 00 00", then the high and low address bytes, then
                    // the same tail ending in the chosen value and six zero bytes.
                    String strvalue = "01 13 21 00 08 00 19 01 0" + SendRecive.EmiID + " 00 00 11 00 8C E0 00 00 " + strHighByte + " " + strLowByte + " 0F 00 80 00 0D FF FF 03 00 01 " + strValueForPtpOne + " 00 00 00 00 00 00";
                    UsbSendReceive.WriteInfo(strvalue);
                    // Waits a fixed second after the write; no reply is read on this path.
                    Thread.Sleep(1000);
                }
                else
                {
                    if (PublicVariable.netipdownloadways == NetipDownLoadWays.Broadcast)
                    {
                        // Broadcast mode sends the 31-byte array unchanged through the default
                        // UDPSend.
                        udp.Send(writearray);
                    }
                    else
                    {
                    }
                }
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                // Both flags are cleared whether or not anything was sent, including the
                // point-to-point case that only stored values.
                IsChangeGroup = false;
                isSending = false;
            }
            else
            {
                // Drops a second click while a full send is still running, so two sends never
                // overlap.
                if (IsDealing) return;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The mode check box is locked until the end of this branch so the user cannot
                // switch branches mid-send. It is unlocked again only if no exception escapes.
                chbOutput.Enabled = false;
                IsDealing = true;
                byte[] writearray;
                writearray = new byte[31];
                writearray[0] = 0x06;
                writearray[1] = 0x10;
                writearray[2] = 0x05;
                writearray[3] = 0x30;
                writearray[5] = 0x1f;
                writearray[6] = 0x11;
                writearray[8] = 0x8c;
                writearray[9] = 0xe0;
                int intMain, intMiddle, intSub;
                intMain = Convert.ToInt32(DL.Requeststring.Split('/')[0]);
                intMiddle = Convert.ToInt32(DL.Requeststring.Split('/')[1]);
                intSub = Convert.ToInt32(DL.Requeststring.Split('/')[2]);
                String strHighByte = "";
                String strMainBits = Convert.ToString(intMain, 2);
                String strMiddleBits = Convert.ToString(intMiddle, 2);
                strMainBits = GlobalClass.AddLeftZero(strMainBits, 4);
                strMiddleBits = GlobalClass.AddLeftZero(strMiddleBits, 3);

                strHighByte = "0" + strMainBits + strMiddleBits;
                strHighByte = String.Format("{0:x}", Convert.ToInt32(strHighByte, 2));
                strHighByte = GlobalClass.AddLeftZero(strHighByte, 2);

                String strLowByte = Convert.ToString(intSub, 16);
                strLowByte = GlobalClass.AddLeftZero(strLowByte, 2);
                int GroupAddress = Convert.ToInt32(strHighByte, 16) * 256 + Convert.ToInt32(strLowByte, 16);
                writearray[12] = Convert.ToByte(strHighByte, 16);
                writearray[13] = Convert.ToByte(strLowByte, 16);
                writearray[14] = 0x0f;
                writearray[16] = 0x80;
                writearray[18] = 0x0d;
                writearray[19] = 0xff;
                writearray[20] = 0xff;
                writearray[21] = 0x03;
                writearray[23] = 0x01;
                string strValueForPtpOne = "FE";
                if (tslcbAll.SelectedIndex == 0)
                {
                    writearray[24] = 0x00;
                    strValueForPtpOne = "00";
                }
                else if (tslcbAll.SelectedIndex == 1)
                {
                    writearray[24] = 0x91;
                    strValueForPtpOne = "91";
                }
                else if (tslcbAll.SelectedIndex == 2)
                {
                    writearray[24] = 0xaa;
                    strValueForPtpOne = "AA";
                }
                else if (tslcbAll.SelectedIndex == 3)
                {
                    writearray[24] = 0xb9;
                    strValueForPtpOne = "B9";
                }
                else if (tslcbAll.SelectedIndex == 4)
                {
                    writearray[24] = 0xc3;
                    strValueForPtpOne = "C3";
                }
                else if (tslcbAll.SelectedIndex == 5)
                {
                    writearray[24] = 0xcc;
                    strValueForPtpOne = "CC";
                }
                else if (tslcbAll.SelectedIndex == 6)
                {
                    writearray[24] = 0xd2;
                    strValueForPtpOne = "D2";
                }
                else if (tslcbAll.SelectedIndex == 7)
                {
                    writearray[24] = 0xd8;
                    strValueForPtpOne = "D8";
                }
                else if (tslcbAll.SelectedIndex == 8)
                {
                    writearray[24] = 0xdd;
                    strValueForPtpOne = "DD";
                }
                else if (tslcbAll.SelectedIndex == 9)
                {
                    writearray[24] = 0xe1;
                    strValueForPtpOne = "E1";
                }
                else if (tslcbAll.SelectedIndex == 10)
                {
                    writearray[24] = 0xe5;
                    strValueForPtpOne = "E5";
                }
                else if (tslcbAll.SelectedIndex == 11)
                {
                    writearray[24] = 0xe8;
                    strValueForPtpOne = "E8";
                }
                else if (tslcbAll.SelectedIndex == 12)
                {
                    writearray[24] = 0xeb;
                    strValueForPtpOne = "EB";
                }
                else if (tslcbAll.SelectedIndex == 13)
                {
                    writearray[24] = 0xee;
                    strValueForPtpOne = "EE";
                }
                else if (tslcbAll.SelectedIndex == 14)
                {
                    writearray[24] = 0xf1;
                    strValueForPtpOne = "F1";
                }
                else if (tslcbAll.SelectedIndex == 15)
                {
                    writearray[24] = 0xf4;
                    strValueForPtpOne = "F4";
                }
                else if (tslcbAll.SelectedIndex == 16)
                {
                    writearray[24] = 0xf6;
                    strValueForPtpOne = "F6";
                }
                else if (tslcbAll.SelectedIndex == 17)
                {
                    writearray[24] = 0xf8;
                    strValueForPtpOne = "F8";
                }
                else if (tslcbAll.SelectedIndex == 18)
                {
                    writearray[24] = 0xfa;
                    strValueForPtpOne = "FA";
                }
                else if (tslcbAll.SelectedIndex == 19)
                {
                    writearray[24] = 0xfc;
                    strValueForPtpOne = "FC";
                }
                else
                {
                    writearray[24] = 0xfe;
                    strValueForPtpOne = "FE";
                }
                UDPSend udp = new UDPSend();
                if (PublicVariable.CommunicateMode == CommunicationMode.USB)
                {
                    // VID and PID are kept as hex text and parsed with base 16 before the receiver
                    // starts. EndReceive below closes this session.
                    UsbSendReceive.StartReceive(Convert.ToInt32(PublicVariable.UsbCommunicationVid, 16), Convert.ToInt32(PublicVariable.UsbCommunicationPid, 16), 0);
                    if (UsbSendReceive.WriteInfo("011309000800010F01000001"))
                    {
                        //接收返回包
                        if (UsbSendReceive.resetEmiType.WaitOne(3000, false))
                        {
                            // EmiID is only replaced when a reply arrives within 3000 ms. On a
                            // timeout or a failed write, the previous SendRecive.EmiID is used in
                            // the frame below.
                            SendRecive.EmiID = UsbSendReceive.EmiID;
                        }
                    }
                    // Same frame text as in the checked branch, now built with the EmiID just
                    // refreshed.
                    String strvalue = "01 13 21 00 08 00 19 01 0" + SendRecive.EmiID + " 00 00 11 00 8C E0 00 00 "+strHighByte+" "+strLowByte+" 0F 00 80 00 0D FF FF 03 00 01 "+strValueForPtpOne+ " 00 00 00 00 00 00";
                    UsbSendReceive.WriteInfo(strvalue);
                    Thread.Sleep(1000);
                    // Called after the one-second wait so the device has time to take the frame
                    // before the receiver stops.
                    UsbSendReceive.EndReceive();
                }
                else
                {
                    if (PublicVariable.netipdownloadways == NetipDownLoadWays.Broadcast)
                    {
                        udp.Send(writearray);
                    }
                    else
                    {
                        // Point-to-point mode refreshes the router list first; with an empty list
                        // nothing is sent and only ContinueThd is cleared.
                        KnxCommunication.KnxNetIPAnotherCommunicate.getServerList();
                        KnxCommunication.KnxNetIPAnotherCommunicate.ContinueThd = true;
                        if (KnxCommunication.KnxNetIPAnotherCommunicate.RouterIPList.Count >= 1)
                        {
                            KnxCommunication.KnxNetIPCommunicate.ipcommunicateway = 1;
                            string RountIP = "224.0.23.12";
                            // The multicast default is always replaced: with exactly one router
                            // RouterIP is used, and with several the one in SelectRouterIP is
                            // used.
                            if (KnxCommunication.KnxNetIPAnotherCommunicate.RouterIPList.Count == 1)
                            {
                                RountIP = KnxCommunication.KnxNetIPAnotherCommunicate.RouterIP;
                            }
                            else
                            {
                                RountIP = KnxCommunication.KnxNetIPAnotherCommunicate.SelectRouterIP;
                            }
                            KnxCommunication.KnxNetIPAnotherCommunicate.ContinueThd = true;
                            // Each using block opens its own sender on port 3671, so the connect
                            // and the disconnect go out through separate sockets to the same
                            // router.
                            using (UDPSend routerSender = new UDPSend(3671, RountIP))
                            {
                                //发送连接请求
                                Send send = new Send();
                                // CheckPhAddress fills physicalAddress by reference from
                                // DL.PhysicleAddress before the tunnelling request uses it.
                                int physicalAddress = 0;
                                // The connect request is sent first; the tunnelling request and
                                // the write below need isconnsurver to be set by the receive side.
                                routerSender.Sendmore(send.Connect_Request());
                                DateTime starttime = System.DateTime.Now;
                                DateTime endtime = System.DateTime.Now;
                                // Busy-waits on the UI thread until the connection flag is set or
                                // PublicFunction.Compare reports more than 2000 between the two
                                // times. The form does not repaint during this wait.
                                while (!KnxCommunication.KnxNetIPAnotherCommunicate.isconnsurver)
                                {
                                    endtime = System.DateTime.Now;
                                    if (PublicFunction.Compare(endtime, starttime) > 2000)
                                    {
                                        break;
                                    }
                                }
                                // Waits another 500 even when connected, before the first
                                // tunnelling request goes out.
                                System.Threading.Thread.Sleep(500);
                                // When the connection never came up, nothing further is sent and
                                // no disconnect follows.
                                if (KnxCommunication.KnxNetIPAnotherCommunicate.isconnsurver)
                                {
                                    PublicFunction.CheckPhAddress(DL.PhysicleAddress, ref physicalAddress);
                                    routerSender.Sendmore(send.TUNNLING_Request(0, physicalAddress, true, 0));
                                    System.Threading.Thread.Sleep(500);

                                    // The hex string has spaces, so the byte count of the
                                    // payload is taken without them.
                                    String data = "00 0D FF FF 03 00 01 " + strValueForPtpOne + " 00 00 00 00 00 00";
                                    // The payload holds 28 hex digits once spaces are removed, so
                                    // the length passed is 14. These are the same bytes as
                                    // writearray[17] to writearray[30].
                                    String sendSTR = send.SendWriteMemoryWithTunnlingToGroupAddress(GroupAddress, 0, data.Replace(" ", "").Length / 2, data, 1);
                                    routerSender.Sendmore(GlobalClass.HexToByte(sendSTR));

                                }
                            }
                            //如果连接通道生成  需要取消通道
                            if (KnxCommunication.KnxNetIPAnotherCommunicate.isconnsurver)
                            {
                                // The disconnect uses Send.ChannelID as it stands after the
                                // connect, converted to int for the request.
                                using (UDPSend routerSender = new UDPSend(3671, RountIP))
                                {
                                    Send send = new Send();
                                    int channelId = Convert.ToInt32(Send.ChannelID);
                                    routerSender.Sendmore(send.DisconnectRequest(channelId));
                                }
                            }
                        }
                        // Cleared on every path, including no router found and a failed connect,
                        // so the thread flag is never left set after this handler.
                        KnxCommunication.KnxNetIPAnotherCommunicate.ContinueThd = false;
                    }
                }
                // Restores the cursor and releases the re-entry guard and the check box, so the
                // next click can run.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                IsDealing = false;
                chbOutput.Enabled = true;
            }
        }

        /// <summary>
        /// Has no body; the selection is saved by tslcbAll_SelectedIndexChanged_1 instead.
        /// </summary>
        private void tslcbAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void tslcbAll_Click(object sender, EventArgs e)
        {
        }

        private void tslcbAll_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void tslcbAll_MouseLeave(object sender, EventArgs e)
        {
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Saves the three combo selections for this device as one string. It returns at once while
        /// isOpen is set.
        /// </summary>
        private void tslcbAll_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (isOpen) return;
            String strReceive = "";
            // For example, indexes 3, 0 and 1 give "3-0-1". A combo with nothing selected adds
            // "-1" to its part.
            strReceive =   tslcbAll.SelectedIndex + "-" + cbOutput.SelectedIndex + "-" + cbDesSel.SelectedIndex;
            // The method ends on either result, so the returned bool does not change what happens
            // here.
            if (DeviceInfo.UpdataDALIPersonIndex(strReceive, DeviceIndex))
            {
                return;
            }
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            // Runs the same send as the toolbar item, with the same chbOutput choice between the
            // light and full paths.
            tslAll_Click(null, null);
        }

        private void btnOn0_MouseHover(object sender, EventArgs e)
        {
            // The tooltip is set on the hovered button itself, so any button can share this
            // handler.
            Button btn = sender as Button;
           
            // Any language other than the Chinese constant gets the English text.
            if (PublicVariable.ProgramLanguage == PublicVariable.constChanese)
            {
                toolTip1.SetToolTip(btn, "开");
            }
            else
            {
                toolTip1.SetToolTip(btn, "On");
            }
        }

        private void btnOff0_MouseHover(object sender, EventArgs e)
        {
            // Works like btnOn0_MouseHover, with the Off text.
            Button btn = sender as Button;
            
            if (PublicVariable.ProgramLanguage == PublicVariable.constChanese)
            {
                toolTip1.SetToolTip(btn, "关");
            }
            else
            {
                toolTip1.SetToolTip(btn, "Off");
            } 
        }

        /// <summary>
        /// Toggles between showing all address groups and showing only selected ones.
        /// SetVisibleIndex 0 means the next click hides the unselected groups, and 1 means it shows
        /// all of them.
        /// </summary>
        private void toolStripButton1_Click_2(object sender, EventArgs e)
        {
            // Walks all 64 entries of DL.addressinfo and skips those whose IsExsit is false. If
            // none exist, the tooltip and image stay unchanged and only the mode flips.
            for (int i = 0; i < 64; i++)
            {
                DALI.AddressInfo info = DL.addressinfo[i];
                if (!info.IsExsit)
                {
                    continue;
                }
                else
                {
                    if (SetVisibleIndex == 0)
                    {
                        // The picture name uses i + 1 while the group name below uses i, so
                        // address 0 pairs picA1 with grpA0. Find(...)[0] throws if no control has
                        // that name.
                        PictureBox pic = (PictureBox)this.Controls.Find("picA" + Convert.ToString(i + 1), true)[0];
                        //添加“只显示选中的设备状态
                        if (Convert.ToInt32(pic.Image.Tag) == 0)
                        {
                            GroupBox grp = (GroupBox)this.Controls.Find("grpA" + Convert.ToString(i), true)[0];
                            grp.Visible = false;
                        }
                        if (PublicVariable.ProgramLanguage == PublicVariable.constChanese)
                        {
                            tslVisible.ToolTipText = "显示所有设备";
                        }
                        else
                        {
                            tslVisible.ToolTipText = "Show all devices";
                        }
                        // The image file is loaded from the startup folder again for every
                        // existing address, and the last load is the one that stays on the button.
                        tslVisible.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "anxia.png")); 
                    }
                    else
                    {
                        GroupBox grp = (GroupBox)this.Controls.Find("grpA" + Convert.ToString(i), true)[0];
                        // In show-all mode every existing group is made visible, whatever its
                        // picture's Tag.
                        grp.Visible = true;
                        if (PublicVariable.ProgramLanguage == PublicVariable.constChanese)
                        {
                            tslVisible.ToolTipText = "只显示选择设备";
                        }
                        else
                        {
                            tslVisible.ToolTipText = "Only show selected devices";
                        }
                        tslVisible.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "tuqi.png"));
                    }
                }
            }
            // Any SetVisibleIndex other than 0 becomes 0, so the flag only ever settles on 0 or 1
            // after a click.
            if (SetVisibleIndex == 0)
            {
                SetVisibleIndex = 1;
            }
            else
            {
                SetVisibleIndex = 0;
            }
        }

        private void picA1_MouseHover(object sender, EventArgs e)
        {
            // Exceptions are swallowed, so a non-numeric Tag or an index past the end of
            // StrDeviceRemark leaves the tooltip as it was instead of failing on hover.
            try
            {
                PictureBox pic = sender as PictureBox;
                if (isShowRemark)//添加“显示地址备注”
                {
                    // The picture's Tag must hold the index into StrDeviceRemark for its device.
                    int index = Convert.ToInt32((sender as PictureBox).Tag);
                    if (StrDeviceRemark[index] != null)
                    {
                        string remark = StrDeviceRemark[index].ToString();
                        // An empty remark keeps the previous tooltip rather than clearing it; only
                        // turning remarks off clears it.
                        if (remark != null && remark != "")
                            toolTip1.SetToolTip(pic, remark);
                    }
                }
                else
                {
                    // Clears the tooltip when remarks are off, so an old remark does not linger.
                    toolTip1.SetToolTip(pic, "");
                }
            }
            catch
            {
            }
        }

        private void chbRemark_CheckedChanged(object sender, EventArgs e)
        {
            // Reads chbRemarkvalue, not the sender, so the flag follows that box even if this
            // handler is attached to another control.
            isShowRemark = chbRemarkvalue.Checked;
        }
    }
}
