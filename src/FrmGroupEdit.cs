/*
 * Handles the toolbar and menu events of the group edit form. Three toolbar buttons, tsl5, tsl6
 * and tsl7, keep their on/off state in Tag. When one is toggled, the flicker and other-lights
 * handlers reset the rest, and isCheckChange stops them calling each other in a loop. Turning
 * flicker on arms timerFlicker, whose tick sends twinkleForUSB only while isStopTimer is false;
 * turning it off sends one command at once for the selected device or group. Menu items check or
 * clear the 64 address check boxes, and closing the form toggles the flicker button when its Tag
 * is 0.
 */
using System;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    public partial class FrmGroupEdit : Form
    {
        private void chbFlicker_CheckedChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;   // 更改.Cursor对象以指定一个等待 cursor 当前输入点。
            // Tag works as a two-state toggle: 0 becomes 1 and clears isFlicker, and 1 becomes 0
            // and sets it, so Tag 0 means flicker is on. Any other Tag leaves the flags unchanged.
            int recordIndex = Convert.ToInt32((sender as ToolStripButton).Tag);
            if (recordIndex == 0)
            {
                (sender as ToolStripButton).Tag = 1;
                isFlicker = false;
            }
            else if (recordIndex == 1)
            {
                (sender as ToolStripButton).Tag = 0;
                isFlicker = true;
            }

            (sender as ToolStripButton).Image = imgs.Images[Convert.ToInt32((sender as ToolStripButton).Tag)];

            // Only the outer call resets the other buttons. Setting a Tag to 0 and calling its
            // handler flips that button to 1, and isCheckChange keeps those handlers from calling
            // back here.
            if (!isCheckChange)
            {
                isCheckChange = true;
                tsl5.Tag = 0;
                chbClick_CheckedChanged(tsl5, null);
                tsl7.Tag = 0;
                chbOther_CheckedChanged(tsl7, null);
                isCheckChange = false;
            }



            // With Tag 1 the command is sent once: mode 1 with the device address when only a
            // device is selected, or mode 2 with the group id when only a group is. With both or
            // neither selected, nothing is sent. Convert.ToByte throws for values outside 0 to
            // 255.
            if (Convert.ToInt32(this.tsl6.Tag) == 1)
            {
                if (isSelectDevice == true && isSelectGroup == false)
                {
                    twinkleForUSB(1, Convert.ToByte(SelAddressTag));

                    SelAddressBeforFlicker = SelAddressTag;
                }
                else if (isSelectGroup == true && isSelectDevice == false)
                {
                    twinkleForUSB(2, Convert.ToByte(GroupID));
                    SelAddressBeforFlicker = GroupID;
                }
            }
            else
            {
                // With Tag 0 the timer is enabled, but its tick sends nothing until isStopTimer is
                // false.
                isStopTimer = true;
                isStopFlicker = false;
                timerFlicker.Enabled = true;
            }
            if (Convert.ToInt32(this.tsl6.Tag) == 0)
                ReFlicker = true;
            else ReFlicker = false;

            Cursor.Current = Cursors.Default;
        }

        private void timerFlicker_Tick(object sender, EventArgs e)
        {
            // Sends the same command as chbFlicker_CheckedChanged on each tick while isStopTimer
            // is false, and records the target in SelAddressBeforFlicker.
            if (isStopTimer == false)
            {
                if (isSelectDevice == true && isSelectGroup == false)
                {
                    twinkleForUSB(1, Convert.ToByte(SelAddressTag));

                    SelAddressBeforFlicker = SelAddressTag;
                }
                else if (isSelectGroup == true && isSelectDevice == false)
                {
                    twinkleForUSB(2, Convert.ToByte(GroupID));
                    SelAddressBeforFlicker = GroupID;
                }
            }
        }

        private void chbOther_CheckedChanged(object sender, EventArgs e)
        {
            // Uses the same Tag toggle as chbFlicker_CheckedChanged but drives isCloseOthers: a
            // Tag of 0 after the click sets it true.
            int recordIndex = Convert.ToInt32((sender as ToolStripButton).Tag);
            if (recordIndex == 0)
            {
                (sender as ToolStripButton).Tag = 1;
                isCloseOthers = false;
            }
            else if (recordIndex == 1)
            {
                (sender as ToolStripButton).Tag = 0;
                isCloseOthers = true;
            }

            (sender as ToolStripButton).Image = imgs.Images[Convert.ToInt32((sender as ToolStripButton).Tag)];

            if (!isCheckChange)
            {
                isCheckChange = true;
                tsl5.Tag = 0;
                chbClick_CheckedChanged(tsl5, null);
                tsl6.Tag = 0;
                chbFlicker_CheckedChanged(tsl6, null);
                isCheckChange = false;
            }
        }

        /// <summary>
        /// Maps a selection index to a text value from a rising table. For example, 0 gives "0", 1
        /// gives "145" and 19 gives "252", and any index above 19 or below 0 falls through to
        /// "254".
        /// </summary>
        private string getValueByPerson(int SelectIndex)
        {
            string Value = "";

            if (SelectIndex == 0)
                Value = "0";
            else if (SelectIndex == 1)
                Value = "145";
            else if (SelectIndex == 2)
                Value = "170";
            else if (SelectIndex == 3)
                Value = "185";
            else if (SelectIndex == 4)
                Value = "195";
            else if (SelectIndex == 5)
                Value = "204";
            else if (SelectIndex == 6)
                Value = "210";
            else if (SelectIndex == 7)
                Value = "216";
            else if (SelectIndex == 8)
                Value = "221";
            else if (SelectIndex == 9)
                Value = "225";
            else if (SelectIndex == 10)
                Value = "229";
            else if (SelectIndex == 11)
                Value = "232";
            else if (SelectIndex == 12)
                Value = "235";
            else if (SelectIndex == 13)
                Value = "238";
            else if (SelectIndex == 14)
                Value = "241";
            else if (SelectIndex == 15)
                Value = "244";
            else if (SelectIndex == 16)
                Value = "246";
            else if (SelectIndex == 17)
                Value = "248";
            else if (SelectIndex == 18)
                Value = "250";
            else if (SelectIndex == 19)
                Value = "252";
            else
                Value = "254";
            return Value;
        }

        private void tsm1_Click(object sender, EventArgs e)
        {
            // Checks the box of each of the 64 addresses whose addressinfo entry is marked as
            // existing and leaves the others as they were. Find searches nested controls, and the
            // [0] index throws if a chbA box is not found.
            for (int address = 0; address < 64; address++)
            {
                CheckBox chb = (CheckBox)this.Controls.Find("chbA" + Convert.ToString(address), true)[0];
                DALI.AddressInfo AI = DL.addressinfo[address];
                if (AI.IsExsit == true)
                {
                    chb.Checked = true;
                }
            }
        }

        private void tsm2_Click(object sender, EventArgs e)
        {
            // Clears all 64 address boxes, whatever addressinfo holds.
            for (int address = 0; address < 64; address++)
            {
                CheckBox chb = (CheckBox)this.Controls.Find("chbA" + Convert.ToString(address), true)[0];
                chb.Checked = false;
            }
        }

        private void FrmGroupEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Tag 0 means flicker is on, so calling the handler flips it to 1. That sends one last
            // twinkleForUSB command and resets tsl5 and tsl7 before the form closes.
            if (Convert.ToInt32(this.tsl6.Tag) == 0)
            {
                chbFlicker_CheckedChanged(tsl6, null);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not when disposing is
            // false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
