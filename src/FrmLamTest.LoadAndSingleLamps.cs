/*
 * Builds small control frames for lamp addresses and sends them either through a USB interface or
 * over KNXnet/IP, and keeps the form's grid of 64 lamp pictures, 64 group boxes and 16 group
 * buttons in step with shared state. Each sender turns the three slash-separated numbers in
 * DL.Requeststring into a two-byte bus address. It writes that address, a target number and a
 * one-byte value into a fixed 31-byte frame, then picks the transport from
 * PublicVariable.CommunicateMode and netipdownloadways. The lamp grid mirrors
 * PublicVariable.groupAddressInfo for the current GroupID: each picture's image carries a Tag of 1
 * (green) or 0 (black), and the menu handlers change picture and table together. IsDealing stops
 * the on, off and write handlers from starting while an on or off send is running. tsbWrite_Click
 * copies the whole group table into each address entry before opening the download dialog, but
 * only when the current group differs from groupCheckNeedSendAddress.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;

namespace EnviorEib3._5
{
    public partial class FrmLamTest : Form
    {
        #region Function

        /// <summary>
        /// DesSelect
        /// </summary>
        private void DesSelect(int TagNum)
        {
            // Fills the same offsets as btnOn0_Click and btnOff0_Click; only index 22 (here
            // TagNum) and index 24 (chosen from cbDesSel) differ. Indices never assigned stay zero
            // because a new byte array is zero-filled.
            byte[] message = new byte[31];
            message[0] = 0x06;
            message[1] = 0x10;
            message[2] = 0x05;
            message[3] = 0x30;
            message[5] = 31;
            message[6] = 0x11;
            message[8] = 0x8C;
            message[9] = 0xE0;
            // Requeststring must hold at least three slash-separated integers, e.g. "1/2/3". Fewer
            // parts throw IndexOutOfRangeException and non-numeric parts throw FormatException,
            // both before anything is sent.
            string[] strSeries = DL.Requeststring.Split('/');
            int intPringG, intPriLine, intSubID;
            intPringG = Convert.ToInt32(strSeries[0]);
            intPriLine = Convert.ToInt32(strSeries[1]);
            intSubID = Convert.ToInt32(strSeries[2]);
            string strHighByte = "";
            string strMainBits = Convert.ToString(intPringG, 2);
            string strMiddleBits = Convert.ToString(intPriLine, 2);
            // The packing only yields a byte-sized high part when the first number is in 0..15 and
            // the second in 0..7, matching the 4-bit and 3-bit widths padded here.
            strMainBits = GlobalClass.AddLeftZero(strMainBits, 4);
            strMiddleBits = GlobalClass.AddLeftZero(strMiddleBits, 3);
            // The high address byte packs a zero bit, the first part in 4 bits and the second part
            // in 3 bits. For example, 1/2/3 gives "0"+"0001"+"010" = 0x0A, so strHighByte is "0a".
            strHighByte = "0" + strMainBits + strMiddleBits;
            strHighByte = string.Format("{0:x}", Convert.ToInt32(strHighByte, 2));
            strHighByte = GlobalClass.AddLeftZero(strHighByte, 2);
            // The third number goes straight to hex for the low byte, so it must be in 0..255 to
            // fit.
            string strLowByte = Convert.ToString(intSubID, 16);
            strLowByte = GlobalClass.AddLeftZero(strLowByte, 2);
            // GroupAddress holds the combined bus address, so 1/2/3 gives 0x0A*256 + 0x03 = 2563,
            // not the light group index.
            int GroupAddress = Convert.ToInt32(strHighByte, 16) * 256 + Convert.ToInt32(strLowByte, 16);
            // Indices 12 and 13 carry the high and low address bytes; for 1/2/3 they become 0x0A
            // and 0x03.
            message[12] = Convert.ToByte(strHighByte, 16);
            message[13] = Convert.ToByte(strLowByte, 16);
            message[14] = 0x0F;
            message[16] = 0x80;
            message[18] = 13;
            message[19] = 0xFF;
            message[20] = 0xFF;
            message[21] = 0x01;
            // Convert.ToByte throws OverflowException if TagNum is outside 0..255.
            message[22] = Convert.ToByte(TagNum); ;
            message[23] = 0x01;
            // strData mirrors message[24] as two hex characters, so the USB text frame and the
            // point-to-point fields carry the same value as the binary frame. The final else also
            // covers SelectedIndex -1 (nothing selected) and any index above 19, giving FE.
            string strData = "FE"; ;
            // Each of the indices 0 to 19 maps to one fixed value byte. The combo box index, not
            // the item text, picks the byte, so reordering cbDesSel items changes what is sent.
            if (cbDesSel.SelectedIndex == 0)
            {
                message[24] = 0x00;
                strData = "00";
            }
            else if (cbDesSel.SelectedIndex == 1)
            {
                message[24] = 0x91;
                strData = "91";
            }
            else if (cbDesSel.SelectedIndex == 2)
            {
                message[24] = 0xAA;
                strData = "AA";
            }
            else if (cbDesSel.SelectedIndex == 3)
            {
                message[24] = 0xB9;
                strData = "B9";
            }
            else if (cbDesSel.SelectedIndex == 4)
            {
                message[24] = 0xC3;
                strData = "C3";
            }
            else if (cbDesSel.SelectedIndex == 5)
            {
                message[24] = 0xCC;
                strData = "CC";
            }
            else if (cbDesSel.SelectedIndex == 6)
            {
                message[24] = 0xD2;
                strData = "D2";
            }
            else if (cbDesSel.SelectedIndex == 7)
            {
                message[24] = 0xD8;
                strData = "D8";
            }
            else if (cbDesSel.SelectedIndex == 8)
            {
                message[24] = 0xDD;
                strData = "DD";
            }
            else if (cbDesSel.SelectedIndex == 9)
            {
                message[24] = 0xE1;
                strData = "E1";
            }
            else if (cbDesSel.SelectedIndex == 10)
            {
                message[24] = 0xE5;
                strData = "E5";
            }
            else if (cbDesSel.SelectedIndex == 11)
            {
                message[24] = 0xE8;
                strData = "E8";
            }
            else if (cbDesSel.SelectedIndex == 12)
            {
                message[24] = 0xEB;
                strData = "EB";
            }
            else if (cbDesSel.SelectedIndex == 13)
            {
                message[24] = 0xEE;
                strData = "EE";
            }
            else if (cbDesSel.SelectedIndex == 14)
            {
                message[24] = 0xF1;
                strData = "F1";
            }
            else if (cbDesSel.SelectedIndex == 15)
            {
                message[24] = 0xF4;
                strData = "F4";
            }
            else if (cbDesSel.SelectedIndex == 16)
            {
                message[24] = 0xF6;
                strData = "F6";
            }
            else if (cbDesSel.SelectedIndex == 17)
            {
                message[24] = 0xF8;
                strData = "F8";
            }
            else if (cbDesSel.SelectedIndex == 18)
            {
                message[24] = 0xFA;
                strData = "FA";
            }
            else if (cbDesSel.SelectedIndex == 19)
            {
                message[24] = 0xFC;
                strData = "FC";
            }
            else
            {
                message[24] = 0xFE;
                strData = "FE";
            }

            #region 应用界面

            // In NetIP point-to-point mode nothing is sent by this method; the tag and value are
            // only stored in boolForPTPOutput, TagNumForTPTOutput and strValueForPTPOutput.
            if (PublicVariable.CommunicateMode == CommunicationMode.NetIP)
            {
                if (PublicVariable.netipdownloadways == NetipDownLoadWays.PointToPoint)
                {
                    boolForPTPOutput = true;
                    TagNumForTPTOutput = TagNum;
                    strValueForPTPOutput = strData;
                }
            }
            #endregion
            UDPSend send = new UDPSend();
            if (PublicVariable.CommunicateMode == CommunicationMode.USB)
            {
                //开始连接USB
                UsbSendReceive.StartReceive(Convert.ToInt32(PublicVariable.UsbCommunicationVid, 16),
                              Convert.ToInt32(PublicVariable.UsbCommunicationPid, 16), 0);
                // The USB path first writes a fixed request and waits up to 3 seconds on
                // resetEmiType. If the write fails or the wait times out, SendRecive.EmiID keeps
                // whatever value it already had, and the frame below is built with that value.
                if (UsbSendReceive.WriteInfo("011309000800010F01000001"))
                {
                    if (UsbSendReceive.resetEmiType.WaitOne(3000, false))
                    {
                        SendRecive.EmiID = UsbSendReceive.EmiID;
                    }
                }
                // The text frame repeats the binary frame as space-separated hex. EmiID follows a
                // literal 0, so that slot forms one two-character byte only when EmiID renders as
                // a single character. The address, TagNum as two hex digits and strData fill the
                // same slots as in message.
                string strALLData = "01 13 21 00 08 00 19 01 0" + SendRecive.EmiID + " 00 00 11 00 8C E0 00 00 "
                                    + strHighByte + " " + strLowByte + " 0F 00 80 00 0D FF FF 01 " + GlobalClass.AddLeftZero(Convert.ToString(TagNum, 16), 2) + " 01 "
                                    + strData + " 00 00 00 00 00 00";
                UsbSendReceive.WriteInfo(strALLData);
                // Sleep blocks the UI thread for one second after the write, before EndReceive
                // closes the USB session.
                Thread.Sleep(1000);
                UsbSendReceive.EndReceive();
            }
            else
            {
                // Only Broadcast sends the binary frame here. Under NetIP with any other download
                // way, including point-to-point handled above, DesSelect puts nothing on the
                // network.
                if (PublicVariable.netipdownloadways == NetipDownLoadWays.Broadcast)
                {
                    send.Send(message);
                    Thread.Sleep(1000);
                }
            }
            send.Dispose();
        }

        #endregion

        #region Event
        /// <summary>
        /// Resets view flags and loads toolbar images from files beside the executable. It then
        /// shows the 1-based group number, paints the lamp grid from the shared group table and
        /// hides controls for addresses that do not exist. Last, it restores the three combo
        /// selections from the saved string in DL.StrPerson.
        /// </summary>
        private void FrmLamTest_Load(object sender, EventArgs e)
        {
            //初始化没有选择
            isShowRemark = false;
            chbRemarkvalue.Checked = false;
            SetVisibleIndex = 0;
            // Image.FromFile reads from Application.StartupPath and throws FileNotFoundException
            // if the PNG is missing, which ends the load handler at that point.
            tslVisible.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "tuqi.png"));
            //锁定按钮初始化
            islock = false;
            tsbLock.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "lock.png"));
            // Tooltip text is looked up by key under strSection. The locked and unlocked states
            // use keys 00000 and 00001, the same keys tsbLock_Click switches between.
            tsbLock.ToolTipText = PublicVariable.iniOthers.ReadValue(strSection, "00000");

            //当前地址初始化
            for (int i = 0; i < 64; i++) BasiAddress[i] = 0;
            // GroupID is zero-based, so the title and the status label show GroupID + 1; e.g.
            // GroupID 0 is shown as group 1.
            if (PublicVariable.ProgramLanguage == PublicVariable.constChanese)
            {
                this.Text = "当前组:" + Convert.ToString(GroupID + 1);
                tslVisible.ToolTipText = "只显示选择设备";
            }
            else
            {
                this.Text = "Current Group:" + Convert.ToString(GroupID + 1);
                tslVisible.ToolTipText = "Only show selected devices";
            }

            // setLampInfo must run after BasiAddress is cleared above, because it only sets
            // entries to 1 and never back to 0.
            setLampInfo();
            tslCurreentGroupValue.Text = Convert.ToString(GroupID + 1);
            // Copies the form's group into PublicVariable.CurrentGroupID, so code reading that
            // shared value sees the group shown here.
            PublicVariable.CurrentGroupID = GroupID;
            SetToolStripInfo(address, remark);

            //下载方式的赋值

            if (PublicVariable.CommunicateMode == CommunicationMode.USB)
            {
                tslblDownloadModeValue.Text = "USB";
            }
            else
            {
                tslblDownloadModeValue.Text = "NET IP";
            }
            // Under NetIP the label shows Point to Point, or Routing Frame for every other
            // download way, Broadcast included.
            if (PublicVariable.CommunicateMode == CommunicationMode.NetIP)
            {
                tsldownloadways.Visible = true;
                tsldownlaodwaysvalue.Visible = true;
                if (PublicVariable.netipdownloadways == NetipDownLoadWays.PointToPoint)
                {
                    tsldownlaodwaysvalue.Text = "Point to Point";
                }
                else
                {
                    //暂时显示路由帧
                    tsldownlaodwaysvalue.Text = "Routing Frame";
                }
            }
            else
            {
                tsldownloadways.Visible = false;
                tsldownlaodwaysvalue.Visible = false;
            }

            /////////////根据Dali设备地址信息
            for (int i = 0; i < 64; i++)
            {
                // Group boxes are named grpA0..grpA63 with zero-based suffixes, while pictures are
                // picA1..picA64. Controls.Find(..., true)[0] throws IndexOutOfRangeException if a
                // name is missing, and DL.addressinfo must have at least 64 entries for this
                // indexing.
                DALI.AddressInfo AI = DL.addressinfo[i];
                if (!AI.IsExsit)
                {
                    GroupBox grp = (GroupBox)this.Controls.Find("grpA" + Convert.ToString(i), true)[0];
                    grp.Visible = false;
                }

            }

            // The first branch is empty: with more than one address entry nothing changes. With
            // one or none, all 64 chbA checkboxes and tslExchanged are hidden.
            if (DL.addressinfo.Count > 1) { }
            else
            {
                for (int i = 0; i < 64; i++)
                {
                    CheckBox chb = (CheckBox)this.Controls.Find("chbA" + Convert.ToString(i), true)[0];
                    chb.Visible = false;
                }
                tslExchanged.Visible = false;
            }

            // All 16 group buttons first get the unselected image, then btnGroup(GroupID + 1) gets
            // the selected one. GroupID must be in 0..15 for that lookup to find a button.
            for (int i = 1; i <= 16; i++)
            {
                Button btn = (Button)this.Controls.Find("btnGroup" + Convert.ToString(i), true)[0];
                btn.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "groupnoselect.png"));
            }
            Button btn1 = (Button)this.Controls.Find("btnGroup" + Convert.ToString(GroupID + 1), true)[0];
            btn1.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "groupselect.png"));




            //根据APP设备读入错误Bit
            if (DeviceInfo.ReadDALIPerson(DL, DeviceIndex))
            {
                // An empty saved string falls back to the same defaults used when reading fails:
                // cbOutput 20, cbDesSel 0, tslcbAll 0.
                if (DL.StrPerson == "")
                {

                    cbOutput.SelectedIndex = 20;
                    cbDesSel.SelectedIndex = 0;
                    tslcbAll.SelectedIndex = 0;
                }
                else
                {
                    // The saved string is read as three dash-separated indices; e.g. "2-20-5" sets
                    // tslcbAll to 2, cbOutput to 20 and cbDesSel to 5. Fewer parts throw
                    // IndexOutOfRangeException, and an index past a combo's item count throws
                    // ArgumentOutOfRangeException.
                    string strBit0, strBit1, strBit2;
                    strBit0 = DL.StrPerson.Split('-')[0].ToString();
                    strBit1 = DL.StrPerson.Split('-')[1].ToString();
                    strBit2 = DL.StrPerson.Split('-')[2].ToString();

                    tslcbAll.SelectedIndex = Convert.ToInt32(strBit0);
                    cbOutput.SelectedIndex = Convert.ToInt32(strBit1);
                    cbDesSel.SelectedIndex = Convert.ToInt32(strBit2);
                }
            }
            else
            {
                // Same defaults as the empty-string case above, used when ReadDALIPerson returns
                // false.
                cbOutput.SelectedIndex = 20;
                cbDesSel.SelectedIndex = 0;
                tslcbAll.SelectedIndex = 0;
            }

            Control.CheckForIllegalCrossThreadCalls = false;

            isOpen = false;

        }

        //初始化地址信息显示的框
        private void setLampInfo()
        {

            // For each of the 64 addresses, picture picA(i+1) shows green with tag 1 when
            // groupAddressInfo[GroupID, i] is exactly 1; any other value gives black with tag 0.
            // Only the green case also marks BasiAddress.
            for (int i = 0; i < 64; i++)
            {
                if (PublicVariable.groupAddressInfo[GroupID, i] == 1)
                {
                    BasiAddress[i] = 1;
                    PictureBox pic = (PictureBox)this.Controls.Find("picA" + Convert.ToString(i + 1), true)[0];
                    pic.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "green.png"));
                    // The on/off flag lives on the Image's Tag, not the PictureBox's Tag. The
                    // PictureBox Tag holds the address index read in picA1_MouseDown, so the two
                    // must not be swapped.
                    pic.Image.Tag = 1;
                }
                else
                {
                    PictureBox pic = (PictureBox)this.Controls.Find("picA" + Convert.ToString(i + 1), true)[0];
                    pic.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "black.png"));
                    pic.Image.Tag = 0;
                }
            }
        }

        //更改地址信息显示的框
        private void setLampInfo2()
        {
            // Paints the same way as setLampInfo but leaves BasiAddress untouched, so it can
            // refresh the grid after the table changes without altering that array.
            for (int i = 0; i < 64; i++)
            {
                if (PublicVariable.groupAddressInfo[GroupID, i] == 1)
                {
                    PictureBox pic = (PictureBox)this.Controls.Find("picA" + Convert.ToString(i + 1), true)[0];
                    pic.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "green.png"));
                    pic.Image.Tag = 1;
                }
                else
                {
                    PictureBox pic = (PictureBox)this.Controls.Find("picA" + Convert.ToString(i + 1), true)[0];
                    pic.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "black.png"));
                    pic.Image.Tag = 0;
                }
            }
        }
        //上部TOOLSTRIP显示的信息
        private void SetToolStripInfo(string address, string remark)
        {
            tslblAddressValue.Text = address;
            tslblRemarkValue.Text = remark;
        }

        /// <summary>
        /// Toggles the lamp last right-clicked. AddressID comes from picA1_MouseDown, so the
        /// picture is picA(AddressID + 1) while the table entry is [GroupID, AddressID].
        /// </summary>
        private void tsm1_Click(object sender, EventArgs e)
        {
            //右键弹出，单个开是子地址对应的灯，那么当前组定死 当前子地址；
            PictureBox pic = (PictureBox)this.Controls.Find("picA" + Convert.ToString(AddressID + 1), true)[0];
            // The image tag is converted with Convert.ToInt32; a tag other than 0 or 1 matches
            // neither branch, and nothing changes.
            if (Convert.ToInt32(pic.Image.Tag) == 0)
            {
                pic.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "green.png"));
                pic.Image.Tag = 1;
                PublicVariable.groupAddressInfo[GroupID, AddressID] = 1;

            }
            else if (Convert.ToInt32(pic.Image.Tag) == 1)
            {
                pic.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "black.png"));
                pic.Image.Tag = 0;
                PublicVariable.groupAddressInfo[GroupID, AddressID] = 0;
            }
        }

        private void picA1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Sets green, tag 1 and table value 1 only for pictures whose Visible is true; hidden
        /// pictures keep both their image and their table entry.
        /// </summary>
        private void tsm2_Click(object sender, EventArgs e)
        {
            //一键全开 控制的是子地址对应的灯；
            for (int i = 0; i < 64; i++)
            {
                PictureBox pic = (PictureBox)this.Controls.Find("picA" + Convert.ToString(i + 1), true)[0];
                //如果为不可见的，将无法影响其中
                if (pic.Visible)
                {
                    pic.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "green.png"));
                    pic.Image.Tag = 1;
                    PublicVariable.groupAddressInfo[GroupID, i] = 1;
                }


            }
        }

        /// <summary>
        /// Unlike tsm2_Click, this clears every one of the 64 pictures and table entries, visible
        /// or not.
        /// </summary>
        private void tsm3_Click(object sender, EventArgs e)
        {
            //一键全关 控制的是子地址对应的灯；
            for (int i = 0; i < 64; i++)
            {
                PictureBox pic = (PictureBox)this.Controls.Find("picA" + Convert.ToString(i + 1), true)[0];
                pic.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "black.png"));
                pic.Image.Tag = 0;
                PublicVariable.groupAddressInfo[GroupID, i] = 0;
            }
        }

        /// <summary>
        /// Reads the index from sender, so one handler can serve every picture. Only a right-click
        /// records it; the PictureBox Tag must hold the zero-based address, which tsm1_Click uses
        /// for the table and adds 1 to for the picture name.
        /// </summary>
        private void picA1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                AddressID = Convert.ToInt32(((PictureBox)sender).Tag);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

        private void grpInfo_Enter(object sender, EventArgs e)
        {

        }
        //ON0发送
        private void btnOn0_Click(object sender, EventArgs e)
        {
            // IsDealing is cleared only at the end of this handler, so a second click during the
            // blocking sleeps below returns at once.
            if (IsDealing)
                return;
            Cursor.Current = Cursors.WaitCursor;
            chbOutput.Enabled = false;
            IsDealing = true;
            // Same frame as DesSelect, but the target number comes from the clicked button's Tag
            // and the value byte at index 24 is fixed to 0xFE.
            byte[] message = new byte[31];
            message[0] = 0x06;
            message[1] = 0x10;
            message[2] = 0x05;
            message[3] = 0x30;
            message[5] = 31;
            message[6] = 0x11;
            message[8] = 0x8C;
            message[9] = 0xE0;
            string[] strSeries = DL.Requeststring.Split('/');
            int intPringG, intPriLine, intSubID;
            intPringG = Convert.ToInt32(strSeries[0]);
            intPriLine = Convert.ToInt32(strSeries[1]);
            intSubID = Convert.ToInt32(strSeries[2]);
            string strHighByte = "";
            string strMainBits = Convert.ToString(intPringG, 2);
            string strMiddleBits = Convert.ToString(intPriLine, 2);
            strMainBits = GlobalClass.AddLeftZero(strMainBits, 4);
            strMiddleBits = GlobalClass.AddLeftZero(strMiddleBits, 3);
            strHighByte = "0" + strMainBits + strMiddleBits;
            strHighByte = string.Format("{0:x}", Convert.ToInt32(strHighByte, 2));
            strHighByte = GlobalClass.AddLeftZero(strHighByte, 2);
            string strLowByte = Convert.ToString(intSubID, 16);
            strLowByte = GlobalClass.AddLeftZero(strLowByte, 2);
            // GroupAddress is the bus address, which is what
            // SendWriteMemoryWithTunnlingToGroupAddress receives below.
            int GroupAddress = Convert.ToInt32(strHighByte, 16) * 256 + Convert.ToInt32(strLowByte, 16);
            message[12] = Convert.ToByte(strHighByte, 16);
            message[13] = Convert.ToByte(strLowByte, 16);
            message[14] = 0x0F;
            message[16] = 0x80;
            message[18] = 13;
            message[19] = 0xFF;
            message[20] = 0xFF;
            message[21] = 0x01;
            // The button Tag must convert to 0..255. The same Tag is later written as two hex
            // digits into the USB and tunnelling payloads.
            message[22] = Convert.ToByte(((Button)sender).Tag); ;
            message[23] = 0x01;
            message[24] = 0xFE;

            UDPSend send = new UDPSend();

            if (PublicVariable.CommunicateMode == CommunicationMode.USB)
            {
                //开始连接USB
                UsbSendReceive.StartReceive(Convert.ToInt32(PublicVariable.UsbCommunicationVid, 16),
                               Convert.ToInt32(PublicVariable.UsbCommunicationPid, 16), 0);
                if (UsbSendReceive.WriteInfo("011309000800010F01000001"))
                {
                    if (UsbSendReceive.resetEmiType.WaitOne(3000, false))
                    {
                        SendRecive.EmiID = UsbSendReceive.EmiID;
                    }
                }
                // Same USB sequence as DesSelect, with FE fixed in the value slot of the text
                // frame.
                string strALLData = "01 13 21 00 08 00 19 01 0" + SendRecive.EmiID + " 00 00 11 00 8C E0 00 00 "
                                    + strHighByte + " " + strLowByte + " 0F 00 80 00 0D FF FF 01 " + GlobalClass.AddLeftZero(Convert.ToString(Convert.ToInt32(((Button)sender).Tag), 16), 2)
                                    + " 01 FE 00 00 00 00 00 00";
                UsbSendReceive.WriteInfo(strALLData);
                Thread.Sleep(1000);
                UsbSendReceive.EndReceive();
            }
            else
            {

                // Broadcast sends the binary frame directly. Every other download way runs the
                // router discovery and tunnelling sequence below, which builds its own payload and
                // does not use message.
                if (PublicVariable.netipdownloadways == NetipDownLoadWays.Broadcast)
                {
                    send.Send(message);
                }
                else
                {
                    #region 路由帧需要二次交互
                    // getServerList fills RouterIPList. ContinueThd is set back to false only
                    // inside the branch below, so with an empty list nothing is sent and it stays
                    // true.
                    KnxCommunication.KnxNetIPAnotherCommunicate.getServerList();
                    KnxCommunication.KnxNetIPAnotherCommunicate.ContinueThd = true;
                    //二次交互获得服务器列表之后进行连接挑选的服务器IP
                    if (KnxCommunication.KnxNetIPAnotherCommunicate.RouterIPList.Count >= 1)
                    {
                        //连接
                        KnxCommunication.KnxNetIPCommunicate.ipcommunicateway = 1;
                        //此处更换为挑选上连接的IP
                        string strIPAddress = "224.0.23.12";
                        //如果只有一个直接对接，如果有多个挑选上次连接的
                        if (KnxCommunication.KnxNetIPAnotherCommunicate.RouterIPList.Count == 1)
                            strIPAddress = KnxCommunication.KnxNetIPAnotherCommunicate.RouterIP;
                        else
                            strIPAddress = KnxCommunication.KnxNetIPAnotherCommunicate.SelectRouterIP;
                        KnxCommunication.KnxNetIPAnotherCommunicate.ContinueThd = true;

                        //对该IP地址的3671端口进行连接
                        using (UDPSend newStateMobiUDPsendCMD = new UDPSend(3671, strIPAddress))
                        {
                            Send newStateMobiSendCmd = new Send();
                            int intAddressN = 0;

                            // After Connect_Request the code waits a fixed 2 seconds. Success is
                            // judged only by isconnsurver, which this method never sets, so the
                            // result depends on that flag being updated during the wait.
                            newStateMobiUDPsendCMD.Sendmore(newStateMobiSendCmd.Connect_Request());
                            Thread.Sleep(2000);

                            if (KnxCommunication.KnxNetIPAnotherCommunicate.isconnsurver == true)
                            {
                                //检查物理地址获取普通的地址信息
                                PublicFunction.CheckPhAddress(DL.PhysicleAddress, ref intAddressN);

                                //然后发送消息
                                //发送TUNNLING_Request使能
                                newStateMobiUDPsendCMD.Sendmore(newStateMobiSendCmd.TUNNLING_Request(0, intAddressN, true, 0));

                                // Fixed one-second pauses separate the tunnelling enable, the data
                                // write and the disconnect; btnOff0_Click uses half-second pauses
                                // at the same points.
                                Thread.Sleep(1000);

                                //封装数据包
                                string strCEMI = "00 0D FF FF 01 " + GlobalClass.AddLeftZero(Convert.ToString(Convert.ToInt32(((Button)sender).Tag), 16), 2) + " 01 FE 00 00 00 00 00 00";
                                // The length argument is the payload's byte count. The 14
                                // two-digit groups of strCEMI give 28 hex characters once spaces
                                // are removed, and 28 / 2 = 14. GroupAddress is the combined
                                // address derived above.
                                string strCMD = newStateMobiSendCmd.SendWriteMemoryWithTunnlingToGroupAddress(GroupAddress, 0, strCEMI.Replace(" ", "").Length / 2, strCEMI, 1);
                                //发送该消息
                                newStateMobiUDPsendCMD.Sendmore(GlobalClass.HexToByte(strCMD));
                                Thread.Sleep(1000);
                            }
                        }
                        //先进行断连
                        if (KnxCommunication.KnxNetIPAnotherCommunicate.isconnsurver == true)
                        {
                            // Disconnect uses a fresh UDP sender to the same router and the
                            // channel from Send.ChannelID. It runs only when the earlier connect
                            // was reported.
                            UDPSend newUDPsendCMD_stateMobi = new UDPSend(3671, strIPAddress);
                            Send newSendCmd_stateMobi = new Send();
                            int intchannelId = Convert.ToInt32(Send.ChannelID);

                            newUDPsendCMD_stateMobi.Sendmore(newSendCmd_stateMobi.DisconnectRequest(intchannelId));
                            newUDPsendCMD_stateMobi.Dispose();
                        }
                        KnxCommunication.KnxNetIPAnotherCommunicate.ContinueThd = false;
                    };
                    #endregion
                }
            }
            // Restores the cursor, re-enables chbOutput and clears IsDealing, so the next on, off
            // or write click is accepted.
            send.Dispose();
            Cursor.Current = Cursors.Default;
            chbOutput.Enabled = true;
            IsDealing = false;
        }
        //OFF发送
        private void btnOff0_Click(object sender, EventArgs e)
        {
            // Mirrors btnOn0_Click. It writes 0x00 instead of 0xFE in the value slot of all three
            // transports and pauses half a second, not one second, after tunnelling steps.
            if (IsDealing)
                return;
            Cursor.Current = Cursors.WaitCursor;
            chbOutput.Enabled = false;
            IsDealing = true;
            byte[] message = new byte[31];
            message[0] = 0x06;
            message[1] = 0x10;
            message[2] = 0x05;
            message[3] = 0x30;
            message[5] = 31;
            message[6] = 0x11;
            message[8] = 0x8C;
            message[9] = 0xE0;
            string[] strSeries = DL.Requeststring.Split('/');
            int intPringG, intPriLine, intSubID;
            intPringG = Convert.ToInt32(strSeries[0]);
            intPriLine = Convert.ToInt32(strSeries[1]);
            intSubID = Convert.ToInt32(strSeries[2]);
            string strHighByte = "";
            string strMainBits = Convert.ToString(intPringG, 2);
            string strMiddleBits = Convert.ToString(intPriLine, 2);
            strMainBits = GlobalClass.AddLeftZero(strMainBits, 4);
            strMiddleBits = GlobalClass.AddLeftZero(strMiddleBits, 3);
            strHighByte = "0" + strMainBits + strMiddleBits;
            strHighByte = string.Format("{0:x}", Convert.ToInt32(strHighByte, 2));
            strHighByte = GlobalClass.AddLeftZero(strHighByte, 2);
            string strLowByte = Convert.ToString(intSubID, 16);
            strLowByte = GlobalClass.AddLeftZero(strLowByte, 2);
            int GroupAddress = Convert.ToInt32(strHighByte, 16) * 256 + Convert.ToInt32(strLowByte, 16);
            message[12] = Convert.ToByte(strHighByte, 16);
            message[13] = Convert.ToByte(strLowByte, 16);
            message[14] = 0x0F;
            message[16] = 0x80;
            message[18] = 13;
            message[19] = 0xFF;
            message[20] = 0xFF;
            message[21] = 0x01;
            message[22] = Convert.ToByte(((Button)sender).Tag); ;
            message[23] = 0x01;
            // Index 24 is 0x00 here; in btnOn0_Click it is 0xFE.
            message[24] = 0x00;

            UDPSend send = new UDPSend();
            if (PublicVariable.CommunicateMode == CommunicationMode.USB)
            {
                //开始连接USB
                UsbSendReceive.StartReceive(Convert.ToInt32(PublicVariable.UsbCommunicationVid, 16),
                               Convert.ToInt32(PublicVariable.UsbCommunicationPid, 16), 0);
                if (UsbSendReceive.WriteInfo("011309000800010F01000001"))
                {
                    if (UsbSendReceive.resetEmiType.WaitOne(3000, false))
                    {
                        SendRecive.EmiID = UsbSendReceive.EmiID;
                    }
                }
                // The USB text frame carries 00 in the value slot, matching message[24].
                string strALLData = "01 13 21 00 08 00 19 01 0" + SendRecive.EmiID + " 00 00 11 00 8C E0 00 00 "
                                    + strHighByte + " " + strLowByte + " 0F 00 80 00 0D FF FF 01 " + GlobalClass.AddLeftZero(Convert.ToString(Convert.ToInt32(((Button)sender).Tag), 16), 2)
                                    + " 01 00 00 00 00 00 00 00";
                UsbSendReceive.WriteInfo(strALLData);
                Thread.Sleep(1000);
                UsbSendReceive.EndReceive();
            }
            else
            {
                if (PublicVariable.netipdownloadways == NetipDownLoadWays.Broadcast)
                {
                    send.Send(message);
                }
                else
                {
                    #region 路由帧需要二次交互
                    KnxCommunication.KnxNetIPAnotherCommunicate.getServerList();
                    KnxCommunication.KnxNetIPAnotherCommunicate.ContinueThd = true;
                    //二次交互获得服务器列表之后进行连接挑选的服务器IP
                    if (KnxCommunication.KnxNetIPAnotherCommunicate.RouterIPList.Count >= 1)
                    {
                        //连接
                        KnxCommunication.KnxNetIPCommunicate.ipcommunicateway = 1;
                        //此处更换为挑选上连接的IP
                        string strIPAddress = "224.0.23.12";
                        //如果只有一个直接对接，如果有多个挑选上次连接的
                        if (KnxCommunication.KnxNetIPAnotherCommunicate.RouterIPList.Count == 1)
                            strIPAddress = KnxCommunication.KnxNetIPAnotherCommunicate.RouterIP;
                        else
                            strIPAddress = KnxCommunication.KnxNetIPAnotherCommunicate.SelectRouterIP;
                        KnxCommunication.KnxNetIPAnotherCommunicate.ContinueThd = true;

                        //对该IP地址的3671端口进行连接
                        using (UDPSend newStateMobiUDPsendCMD = new UDPSend(3671, strIPAddress))
                        {
                            Send newStateMobiSendCmd = new Send();
                            int intAddressN = 0;

                            newStateMobiUDPsendCMD.Sendmore(newStateMobiSendCmd.Connect_Request());
                            Thread.Sleep(2000);

                            if (KnxCommunication.KnxNetIPAnotherCommunicate.isconnsurver == true)
                            {
                                //检查物理地址获取普通的地址信息
                                PublicFunction.CheckPhAddress(DL.PhysicleAddress, ref intAddressN);

                                //然后发送消息
                                //发送TUNNLING_Request使能
                                newStateMobiUDPsendCMD.Sendmore(newStateMobiSendCmd.TUNNLING_Request(0, intAddressN, true, 0));

                                Thread.Sleep(500);

                                //封装数据包
                                string strCEMI = "00 0D FF FF 01 " + GlobalClass.AddLeftZero(Convert.ToString(Convert.ToInt32(((Button)sender).Tag), 16), 2) + " 01 00 00 00 00 00 00 00";
                                // Same 14-byte payload length as in btnOn0_Click; only the value
                                // byte differs.
                                string strCMD = newStateMobiSendCmd.SendWriteMemoryWithTunnlingToGroupAddress(GroupAddress, 0, strCEMI.Replace(" ", "").Length / 2, strCEMI, 1);
                                //发送该消息
                                newStateMobiUDPsendCMD.Sendmore(GlobalClass.HexToByte(strCMD));
                                Thread.Sleep(500);
                            }
                        }
                        //先进行断连
                        if (KnxCommunication.KnxNetIPAnotherCommunicate.isconnsurver == true)
                        {
                            UDPSend newUDPsendCMD_stateMobi = new UDPSend(3671, strIPAddress);
                            Send newSendCmd_stateMobi = new Send();
                            int intchannelId = Convert.ToInt32(Send.ChannelID);

                            newUDPsendCMD_stateMobi.Sendmore(newSendCmd_stateMobi.DisconnectRequest(intchannelId));
                            newUDPsendCMD_stateMobi.Dispose();
                        }
                        KnxCommunication.KnxNetIPAnotherCommunicate.ContinueThd = false;
                    }
                    #endregion
                }
            }
            send.Dispose();
            Cursor.Current = Cursors.Default;
            chbOutput.Enabled = true;
            IsDealing = false;
        }

        //锁定按钮
        private void tsbLock_Click(object sender, EventArgs e)
        {
            // Toggles islock. Locking disables all 64 grpA boxes and shows unlock.png with tooltip
            // key 00001; unlocking re-enables them and restores lock.png with key 00000, the state
            // the load handler starts in.
            if (islock == false)
            {
                for (int i = 0; i < 64; i++)
                {
                    GroupBox grp = (GroupBox)this.Controls.Find("grpA" + Convert.ToString(i), true)[0];
                    grp.Enabled = false;

                }
                tsbLock.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "unlock.png"));
                islock = true;
                tsbLock.ToolTipText = PublicVariable.iniOthers.ReadValue(strSection, "00001");
            }
            else
            {
                for (int i = 0; i < 64; i++)
                {
                    GroupBox grp = (GroupBox)this.Controls.Find("grpA" + Convert.ToString(i), true)[0];
                    grp.Enabled = true;

                }
                tsbLock.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "lock.png"));
                tsbLock.ToolTipText = PublicVariable.iniOthers.ReadValue(strSection, "00000");
                islock = false;
            }
        }
        private void tsbModify_Click(object sender, EventArgs e)
        {
        }

        private void tsbWrite_Click(object sender, EventArgs e)
        {
            // Returns while an on or off send is running. IsUploadCurrentGroup is true only while
            // this handler runs.
            if (IsDealing)
                return;
            PublicVariable.IsUploadCurrentGroup = true;
            bool isNeedOutput = false;
            //判断是否有修改
            for (int j = 0; j < 64; j++)
            {
                // Compares only the current group's row against groupCheckNeedSendAddress. Changes
                // made only in other groups do not start a download.
                if (PublicVariable.groupAddressInfo[GroupID, j] != PublicVariable.groupCheckNeedSendAddress[GroupID, j])
                {
                    isNeedOutput = true;
                    break;
                }
            }
            if (isNeedOutput)
            {
                for (int j = 0; j < 64; j++)
                {
                    //将上层地址函数的修改覆盖到下层的地址显示中
                    DALI.AddressInfo AI = DL.addressinfo[j];
                    // When anything changed, each address gets all 16 group memberships copied,
                    // not just the current group: GroupInclude[i] for address j comes from
                    // groupAddressInfo[i, j].
                    for (int i = 0; i < 16; i++)
                    {
                        AI.GroupInclude[i] = PublicVariable.groupAddressInfo[i, j];
                    }
                }
                Cursor.Current = Cursors.Default;
                // An empty data array is passed along with the address, the mode label and DL.
                // ShowDialog blocks until the download dialog closes.
                byte[] data = new byte[0];
                FrmDownloadShowForDALI DownLoad = new FrmDownloadShowForDALI(address, data, tslblDownloadModeValue, DL, 1);
                DownLoad.ShowDialog();
            }
            else
            {
                // With no change, only an information message read from key 00002 is shown and
                // nothing is downloaded.
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00002"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
            }
            PublicVariable.IsUploadCurrentGroup = false;
        }
        #endregion
    }
}
