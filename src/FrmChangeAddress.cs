/*
 * Moves the settings of one occupied address index (0 to 63) to a free one. Load splits the 64
 * addressinfo entries between the disabled source list cbAd1 and the destination list cbAd2, and
 * preselects the indices given to the constructor. btnSure_Click sends a request built from
 * SelectIndex and DesIndex, then waits for PublicVariable.IsAddressManageSuccess. Only when that
 * flag is true does it copy the source entry onto the destination, reset the source and move both
 * group tables. A one-shot timer then hides the OK label.
 */
using System;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    public partial class FrmChangeAddress : Form
    {
        /// <summary>
        /// Section name for the localized message texts read through PublicVariable.iniOthers.
        /// </summary>
        private string strSection = "FrmEditDlpPanel";
        DALI DL;
        /// <summary>
        /// SelectIndex stays as passed in, since cbAd1 is disabled and has no handler; DesIndex
        /// follows the cbAd2 selection.
        /// </summary>
        int SelectIndex=0;
        int DesIndex=0;
        public FrmChangeAddress(DALI dl,int selectIndex,int desIndex)
        {
            InitializeComponent();
            DL = dl;
            SelectIndex = selectIndex;
            DesIndex = desIndex;
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmChangeAddress_Load(object sender, EventArgs e)
        {
            cbAd1.Items.Clear();
            cbAd2.Items.Clear();
            // Each of the 64 indices goes into exactly one list, as A plus the number: occupied
            // ones into cbAd1 and free ones into cbAd2. For example, if only 0 and 5 are occupied,
            // cbAd1 holds A0 and A5 and cbAd2 holds the other 62.
            for (int i = 0; i < 64; i++)
            {
                DALI.AddressInfo temp = DL.addressinfo[i];
                if (temp.IsExsit)
                {
                    cbAd1.Items.Add("A" + i.ToString());
                }
                if (!temp.IsExsit)
                {
                    cbAd2.Items.Add("A" + i.ToString());
                }
            }


            // IndexOf gives -1 when the passed index is not in that list, and the next lines then
            // fall back to the first item. Setting cbAd2.SelectedIndex fires
            // cbAd2_SelectedIndexChanged, so DesIndex is rewritten to the destination shown. For
            // example, if 10 was passed but is occupied and A1 is the first free entry, DesIndex
            // becomes 1.
            cbAd1.SelectedIndex = cbAd1.Items.IndexOf("A"+SelectIndex.ToString());
            cbAd2.SelectedIndex = cbAd2.Items.IndexOf("A"+DesIndex.ToString());
            if (cbAd1.SelectedIndex< 0 && cbAd1.Items.Count > 0) cbAd1.SelectedIndex = 0;
            if (cbAd2.SelectedIndex < 0 && cbAd2.Items.Count > 0) cbAd2.SelectedIndex = 0;

            Localization.ReadLanguage(this);
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            try
            {
                lbgroupAddressStatue.Visible = false;
                // With no free destination the click changes nothing but the status label.
                if (cbAd2.Items.Count > 0)
                {
                    if (MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00013"), PublicVariable.StrInformation, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // The flag is cleared before the first send so that an earlier success
                        // cannot end the wait; this method never sets it to true itself. Disabling
                        // the form blocks clicks while the loop holds the UI thread.
                        PublicVariable.IsAddressManageSuccess = false;
                        Enabled = false;
                        int timeouts = 0;

                        bool resend = true;
                        // Each pass writes the request once and busy-waits on the UI thread. The
                        // window is restarted for every send. After three timeouts (timeouts reaches
                        // 3) the request has been written four times. The fourth pass gives up at
                        // once unless the flag is already set.
                        while (resend)
                        {
                            resend = false;
                            DateTime tiem = DateTime.Now;
                            DateTime CurrTime = DateTime.Now;
                            string strCommand = "0 2 255 255 ";
                            // With SelectIndex 3 and DesIndex 10 the request text is "0 2 255 255
                            // 3 10 00 00 00 00 00 00 00 00".
                            strCommand = strCommand + SelectIndex.ToString() + " " + DesIndex.ToString() + " 00 00 00 00 00 00 00 00";
                            DL._ptrGroupDataTransfer.Write(DL.Requeststring, EIBA.Interop.Falcon.Priority.PriorityLow, 0x06, false, strCommand);
                            while (!PublicVariable.IsAddressManageSuccess)
                            {
                                // This branch is reached only on the pass after three timeouts.
                                // Breaking while resend is still false ends both loops, and the
                                // data below stays untouched.
                                if (timeouts > 2)
                                {
                                    MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00018"), PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    this.Enabled = true;
                                    break;
                                }
                                else
                                {
                                    CurrTime = DateTime.Now;
                                    // A pass times out once PublicFunction.Compare of the current
                                    // time and the pass start time exceeds 10000; tiem is set once
                                    // per pass.
                                    if (PublicFunction.Compare(CurrTime, tiem) > 10000)
                                    {
                                        timeouts++;
                                        resend = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // False here means the wait gave up, and no local data or label is
                        // changed.
                        if (PublicVariable.IsAddressManageSuccess)
                        {
                            DALI.AddressInfo ai_select = DL.addressinfo[SelectIndex];
                            DALI.AddressInfo ai_des = DL.addressinfo[DesIndex];
                            ai_des.IsExsit = ai_select.IsExsit;
                            ai_des.Isrepeation = ai_select.Isrepeation;
                            ai_des.MAX_LEVEL_POS = ai_select.MAX_LEVEL_POS;
                            ai_des.MIN_LEVEL_POS = ai_select.MIN_LEVEL_POS;
                            ai_des.PHYSICAL_MIN_LEVEL_POS = ai_select.PHYSICAL_MIN_LEVEL_POS;
                            ai_des.POWER_ON_LEVEL_POS = ai_select.POWER_ON_LEVEL_POS;
                            ai_des.STATUS_INFORMATION_POS = ai_select.STATUS_INFORMATION_POS;
                            ai_des.SYSTEM_FAILURE_LEVEL_POS = ai_select.SYSTEM_FAILURE_LEVEL_POS;
                            ai_des.VERSION_NUMBER_POS = ai_select.VERSION_NUMBER_POS;
                            ai_des.GroupInclude = ai_select.GroupInclude;
                            ai_des.isBarretterBreak = ai_select.isBarretterBreak;
                            ai_des.isLampBreak = ai_select.isLampBreak;

                            ai_select.IsExsit = false;
                            // A new zeroed array is assigned instead of clearing the old one,
                            // because ai_des.GroupInclude now refers to that same array object.
                            // Clearing it in place would wipe the destination's groups too.
                            ai_select.GroupInclude = new byte[16];
                            ai_select.Isrepeation = false;
                            ai_select.MAX_LEVEL_POS = 0;
                            ai_select.MIN_LEVEL_POS = 0;
                            ai_select.PHYSICAL_MIN_LEVEL_POS = 0;
                            ai_select.POWER_ON_LEVEL_POS = 0;
                            ai_select.STATUS_INFORMATION_POS = 0;
                            ai_select.SYSTEM_FAILURE_LEVEL_POS = 0;
                            ai_select.VERSION_NUMBER_POS = 0;
                            ai_select.isLampBreak = false;
                            ai_select.isBarretterBreak = false;

                            // For each of the 16 rows, the destination must be written before the
                            // next line reads it back. The source row is cleared last.
                            for (int i = 0; i < 16; i++)
                            {
                                // With SelectIndex 3 and DesIndex 10, each row copies column 3 to
                                // column 10 in both tables, then sets column 3 to 0 in both.
                                PublicVariable.groupAddressInfo[i, DesIndex] = PublicVariable.groupAddressInfo[i, SelectIndex];
                                PublicVariable.groupCheckNeedSendAddress[i, DesIndex] = PublicVariable.groupAddressInfo[i, DesIndex];
                                PublicVariable.groupAddressInfo[i, SelectIndex] = 0;
                                PublicVariable.groupCheckNeedSendAddress[i, SelectIndex] = 0;
                            }

                            
                            PublicFunction.TimeBetwnNext(200);
                            lbgroupAddressStatue.Visible = true;
                            lbgroupAddressStatue.Text = "OK";
                            // The timer's 1000 interval is set in the designer; its first tick
                            // hides this label.
                            tmrBasicStatus.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // This also runs after a reported exception, so the form is never left disabled.
            this.Enabled = true;
            Cursor.Current = Cursors.Default;
          
        }
        private void cbAd2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Strips the A prefix, so A17 gives DesIndex 17.
            DesIndex = Convert.ToInt32(cbAd2.Text.Replace("A", ""));
        }

        private void FrmChangeAddress_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        private void tmrBasicStatus_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so that it fires once per success; the label is then
            // hidden after PublicFunction.TimeBetwnNext(1000).
            tmrBasicStatus.Enabled = false;
            PublicFunction.TimeBetwnNext(1000);
            lbgroupAddressStatue.Visible = false;

        }
    }
}
