/*
 * Reads and writes a six-byte serial number on a bus device at the physical address set in the
 * three spinners, and keeps a history of every write in the MACList table. Each device button
 * builds a Falcon connection with CreateConnection, opens it through the named or default
 * interface, uses a fresh PropertyAccess for one read or write, and releases both COM objects
 * afterwards. The hexadecimal and decimal boxes mirror each other through the TextChanged
 * handlers, with the shared isChange flag stopping them from updating each other in a loop. Nearly
 * every input is written to the Serial section of CommunicationMode.ini as it changes, and
 * FrmSequence_Load restores it from there.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

using EIBA.Interop.Falcon;
using KnxCommunication;

namespace EnviorEib3._5
{
    public partial class FrmSequence : Form
    {
        /// <summary>
        /// Shared by the three device handlers: each click creates a new PropertyAccess here and
        /// the cleanup block at its end releases it and sets the field back to null, so no handler
        /// relies on an object left over from an earlier click.
        /// </summary>
        private IPropertyAccess _ptrMemoryAccess = null;
        #region 初始化
        public FrmSequence()
        {
            InitializeComponent();
        }

        //初始化查询
        private void FrmSequence_Load(object sender, EventArgs e)
        {
            // The same ini path is rebuilt in every handler that persists a value, so all settings
            // of this form live in one Serial section.
            string ConfigFolder = Application.StartupPath + "\\ConfigureInfo";
            IniReaderWriter _iniReaderWriter = new IniReaderWriter(ConfigFolder + "\\CommunicationMode.ini");
            txt1.Text = _iniReaderWriter.ReadValue("Serial", "Range1");
            txt2.Text = _iniReaderWriter.ReadValue("Serial", "Range2");

            // Assigning these texts fires the TextChanged handlers, which write the values
            // straight back to the ini file and recompute the paired box. The hex box is set
            // before its decimal partner, so for consistent stored values the decimal text set
            // next replaces the one the hex handler just derived.
            txtHex2.Text = _iniReaderWriter.ReadValue("Serial", "Hex1");
            txtInt2.Text = _iniReaderWriter.ReadValue("Serial", "Int1");

            txtHex3.Text = _iniReaderWriter.ReadValue("Serial", "Hex2");
            txtInt3.Text = _iniReaderWriter.ReadValue("Serial", "Int2");

            lbRecord.Text = _iniReaderWriter.ReadValue("Serial", "Record");
            txtModel.Text = _iniReaderWriter.ReadValue("Serial", "Model");
            txtRemark.Text = _iniReaderWriter.ReadValue("Serial", "Remark");

            // Num1 to Num3 are applied only when present and non-empty, so the designer defaults
            // stay otherwise. A stored value outside the spinner range (0–15 for the first two,
            // 0–255 for the third) makes the Value setter throw, and nothing here catches it.
            if (_iniReaderWriter.ReadValue("Serial", "Num1") != null && _iniReaderWriter.ReadValue("Serial", "Num1") != "") nuAddress1.Value = Convert.ToDecimal(_iniReaderWriter.ReadValue("Serial", "Num1"));
            if (_iniReaderWriter.ReadValue("Serial", "Num2") != null && _iniReaderWriter.ReadValue("Serial", "Num2") != "") nuAddress2.Value = Convert.ToDecimal(_iniReaderWriter.ReadValue("Serial", "Num2"));
            if (_iniReaderWriter.ReadValue("Serial", "Num3") != null && _iniReaderWriter.ReadValue("Serial", "Num3") != "") nuAddress3.Value = Convert.ToDecimal(_iniReaderWriter.ReadValue("Serial", "Num3"));

            Localization.ReadLanguage(this);
        }
        #endregion

        #region 读取设备序列号
        /// <summary>
        /// 读取设备序列号
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // Set only once the serial has been read and formatted; the cleanup block uses it to
            // choose whether to show message 00005.
            bool boolRead = false;

            string OldSeqNo = "";

            // Cursor.Current stays as the wait cursor only while this handler runs on the UI
            // thread, and it is reset at the end whether the read worked or not.
            Cursor.Current = Cursors.WaitCursor;

            IConnectionCustom _ptrConnection = null;

            DeviceOpenError mResult = 0;

            IConnectionManager _Manager = new ConnectionManager();

            try
            {
                // Connection setup follows the same order as in the two write handlers: create the
                // access object, create the connection, set mode and target address, open, and
                // only then attach the connection to the access object.
                _ptrMemoryAccess = new PropertyAccess();
                if (_ptrMemoryAccess != null)
                {
                    _ptrConnection = CreateConnection();
                    if (!_ptrConnection.Equals(null))
                    {
                        _ptrConnection.Mode = ConnectionMode.cmEibConnection;

                        // Builds the target as area.line.device from the spinners, for example
                        // 1.1.255.
                        string strAddress = nuAddress1.Value.ToString() + "." + nuAddress2.Value.ToString() + "." + nuAddress3.Value.ToString();

                        _ptrConnection.TargetAddress = strAddress;
                        // With no interface name set, the default connection of the manager is
                        // opened. Otherwise the manager entries are searched by name, and if none
                        // matches, the loop leaves bDefault true and the default connection is
                        // used instead.
                        if (KnxFalconCommunicate.strInterface == null || KnxFalconCommunicate.strInterface == "")
                        {
                            object objParameters = _Manager.GetDefaultConnection().Parameters;
                            mResult = _ptrConnection.Open2(_Manager.GetDefaultConnection().guidEdi, objParameters);
                        }
                        else
                        {
                            bool bDefault = true;
                            for (int index = 0; index < _Manager.Count; index++)
                            {
                                if (KnxFalconCommunicate.strInterface == _Manager.Item(index).Name.ToString())
                                {
                                    bDefault = false;
                                    object objParameters = _Manager.Item(index).Parameters;
                                    Guid guidEdi = _Manager.Item(index).guidEdi;
                                    mResult = _ptrConnection.Open2(guidEdi, objParameters);
                                    break;
                                }
                            }
                            if (bDefault)
                            {
                                object objParameters = _Manager.GetDefaultConnection().Parameters;
                                mResult = _ptrConnection.Open2(_Manager.GetDefaultConnection().guidEdi, objParameters);
                            }
                        }

                        // Any result other than OK skips the read and leaves boolRead false, so
                        // the user gets message 00005 rather than an exception.
                        if (mResult == DeviceOpenError.OK)
                        {
                            _ptrMemoryAccess.Connection = (IConnection)_ptrConnection;
                            if (!_ptrMemoryAccess.Equals(null))
                            {
                                // The returned object is treated as a byte array; only its first
                                // six bytes are used below. The write handlers use the same five
                                // leading arguments, so read and write address the same property.
                                object objSerialNo = _ptrMemoryAccess.Read(0, 11, EibPropertyDataType.PDT_GENERIC_06, 1, 1);
                                // Each byte becomes two upper-case hex digits followed by a dot,
                                // so bytes 0x00, 0x12, 0xAB, 0x01, 0x02, 0x0F give
                                // "00.12.AB.01.02.0F." before the trailing dot is removed.
                                for (int i = 0; i < 6; i++)
                                {
                                    OldSeqNo += GlobalClass.AddLeftZero(((byte[])(objSerialNo))[i].ToString("X"), 2) + ".";
                                }
                                OldSeqNo = OldSeqNo.Substring(0, OldSeqNo.Length - 1);
                                boolRead = true;
                                // The connection is released and nulled here on success, so the
                                // cleanup block below does not release it a second time.
                                if (System.Runtime.InteropServices.Marshal.IsComObject(_ptrConnection)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_ptrConnection);
                                _ptrConnection = null;
                            }
                        }
                    }
                }
            }
            catch { }

            // Cleanup runs after every outcome because the first try swallows all exceptions; the
            // access object is always released, the connection only if it was not already released
            // on success.
            try
            {
                if (_ptrMemoryAccess != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_ptrMemoryAccess)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_ptrMemoryAccess);
                    _ptrMemoryAccess = null;
                }
                if (_ptrConnection != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_ptrConnection)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_ptrConnection);
                    _ptrConnection = null;
                }
                if (!boolRead)
                {
                    MessageBox.Show(PublicVariable.iniOthers.ReadValue("Public", "00005"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // On a failed read OldSeqNo is still empty, so txtHex1 is cleared and the empty
                // text cannot be converted below; that exception lands in the catch and txtInt1
                // keeps its previous value.
                txtHex1.Text = OldSeqNo;
                string strHex1 = txtHex1.Text.Replace(".", "").Trim();
                // The dots are stripped and the twelve hex digits parsed as one base-16 number,
                // for example "00.00.00.00.01.0A" becomes 266.
                txtInt1.Text = Convert.ToUInt64(strHex1, 16).ToString();

            }
            catch { }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region 自动修改序列号
        /// <summary>
        /// 自动修改序列号
        /// </summary>
        private void btnAuto_Click(object sender, EventArgs e)
        {
            // IsValidHex only rejects characters outside the hex digits and the dot; it does not
            // check how many digits each group holds.
            if (!IsValidHex(txtHex2.Text))
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue("Public", "00009"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            // A serial already in the history must be confirmed before it is written again. On
            // Cancel nothing is sent to the device. On OK, SaveToDB replaces its old row once the
            // write has succeeded, so the history keeps one row for that serial.
            if (searchResult(txtInt2.Text))
            {
                if (MessageBox.Show(PublicVariable.iniOthers.ReadValue("Public", "00008"), PublicVariable.StrInformation, MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    return;
                }
            }

            // True once the write call has returned without throwing; it selects message 00007
            // over 00006 at the end.
            bool boolRead = false;

            Cursor.Current = Cursors.WaitCursor;

            IConnectionCustom _ptrConnection = null;

            DeviceOpenError mResult = 0;

            IConnectionManager _Manager = new ConnectionManager();

            try
            {
                string Seq = "";

                // Each dotted group is parsed from hex and emitted as a decimal byte value
                // followed by a space, for example "00.00.00.00.01.0A" becomes "0 0 0 0 1 10 ".
                // This space-separated decimal string is what the write call receives.
                string[] strArray = txtHex2.Text.Trim().Split('.');
                for (int i = 0; i < strArray.Length; i++)
                {
                    Seq += Convert.ToInt32(GlobalClass.AddLeftZero(strArray[i], 2), 16).ToString() + " ";
                }

                // Everything from here to the write mirrors btnRead_Click: same interface
                // selection, same target address, same cleanup rules.
                _ptrMemoryAccess = new PropertyAccess();
                if (_ptrMemoryAccess != null)
                {
                    _ptrConnection = CreateConnection();
                    if (!_ptrConnection.Equals(null))
                    {
                        _ptrConnection.Mode = ConnectionMode.cmEibConnection;

                        string strAddress = nuAddress1.Value.ToString() + "." + nuAddress2.Value.ToString() + "." + nuAddress3.Value.ToString();

                        _ptrConnection.TargetAddress = strAddress;
                        if (KnxFalconCommunicate.strInterface == null || KnxFalconCommunicate.strInterface == "")
                        {
                            object objParameters = _Manager.GetDefaultConnection().Parameters;
                            mResult = _ptrConnection.Open2(_Manager.GetDefaultConnection().guidEdi, objParameters);
                        }
                        else
                        {
                            bool bDefault = true;
                            for (int index = 0; index < _Manager.Count; index++)
                            {
                                if (KnxFalconCommunicate.strInterface == _Manager.Item(index).Name.ToString())
                                {
                                    bDefault = false;
                                    object objParameters = _Manager.Item(index).Parameters;
                                    Guid guidEdi = _Manager.Item(index).guidEdi;
                                    mResult = _ptrConnection.Open2(guidEdi, objParameters);
                                    break;
                                }
                            }
                            if (bDefault)
                            {
                                object objParameters = _Manager.GetDefaultConnection().Parameters;
                                mResult = _ptrConnection.Open2(_Manager.GetDefaultConnection().guidEdi, objParameters);
                            }
                        }

                        if (mResult == DeviceOpenError.OK)
                        {
                            _ptrMemoryAccess.Connection = (IConnection)_ptrConnection;
                            if (!_ptrMemoryAccess.Equals(null))
                            {
                                // The final false is passed through to the Falcon write unchanged.
                                // If this call throws, the history, the record label and the
                                // counter below are all left untouched.
                                _ptrMemoryAccess.Write(0, 11, EibPropertyDataType.PDT_GENERIC_06, 1, 1, Seq, false);
                                if (System.Runtime.InteropServices.Marshal.IsComObject(_ptrConnection)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_ptrConnection);
                                _ptrConnection = null;
                                boolRead = true;

                                // The history row is saved only after a write that returned
                                // normally, using the hex and decimal texts as they were before
                                // the increment below.
                                SaveToDB(txtHex2.Text.Trim(), txtInt2.Text.Trim());

                                string ConfigFolder = Application.StartupPath + "\\ConfigureInfo";
                                IniReaderWriter _iniReaderWriter = new IniReaderWriter(ConfigFolder + "\\CommunicationMode.ini");
                                // Record keeps the last successfully written serial across
                                // sessions and is shown by FrmSequence_Load in lbRecord.
                                _iniReaderWriter.WriteValue("Serial", "Record", txtHex2.Text.Trim());
                                lbRecord.Text = txtHex2.Text.Trim();

                                // Advancing the decimal box fires txtInt2_TextChanged, which
                                // updates txtHex2 and the ini file, so the next Auto click writes
                                // the following serial: 266 becomes 267 and the hex box shows
                                // 00.00.00.00.01.0B.
                                ulong intMAC = Convert.ToUInt64(txtInt2.Text);
                                intMAC++;
                                txtInt2.Text = intMAC.ToString();
                            }
                        }
                    }
                }
            }
            catch { }

            try
            {
                if (_ptrMemoryAccess != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_ptrMemoryAccess)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_ptrMemoryAccess);
                    _ptrMemoryAccess = null;
                }
                if (_ptrConnection != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_ptrConnection)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_ptrConnection);
                    _ptrConnection = null;
                }
                // Shows 00006 when anything before the write failed, including a bad hex group
                // that threw while Seq was being built, and 00007 after a completed write.
                if (!boolRead) MessageBox.Show(PublicVariable.iniOthers.ReadValue("Public", "00006"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show(PublicVariable.iniOthers.ReadValue("Public", "00007"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// 保存修改序列号历史
        /// </summary>
        private void SaveToDB(string strHex, string strMAC)
        {
            // The time string has no zero padding and two spaces before the clock part, in the
            // form year/month/day  hour:minute, so 9:05 is stored as 9:5.
            try
            {
                // A serial written again replaces its old history row.
                OledbHelper.ExecuteNonQuery("delete * from MACList where [MAC]=@MAC", new OleDbParameter("@MAC", Convert.ToUInt64(strMAC)));
                // OLE DB binds these parameters by position, not by name, so the list below must
                // be added in the same order as the VALUES clause.
                string strSql = "insert into MACList(MAC,[Hex],[Address],[Time],[Remark],[Model]) values(@MAC,@Hex,@Address,@Time,@Remark,@Model)";
                List<OleDbParameter> _paraList = new List<OleDbParameter>();
                // Convert.ToUInt64 throws on empty or non-numeric text; the catch below then shows
                // the exception message, and the delete above has already run without a new row
                // being inserted.
                OleDbParameter _para = new OleDbParameter("@MAC", Convert.ToUInt64(strMAC));
                _paraList.Add(_para);
                _para = new OleDbParameter("@Hex", strHex);
                _paraList.Add(_para);

                string strAddress = nuAddress1.Value.ToString() + "." + nuAddress2.Value.ToString() + "." + nuAddress3.Value.ToString();
                _para = new OleDbParameter("@Address", strAddress);
                _paraList.Add(_para);

                string strTime = DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString() + "  " + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString();
                _para = new OleDbParameter("@Time", strTime);
                _paraList.Add(_para);

                _para = new OleDbParameter("@Remark", txtRemark.Text.Trim().ToString());
                _paraList.Add(_para);

                // Sixth in the list, so it fills the Model column whatever its parameter name
                // says.
                _para = new OleDbParameter("@txtModel", txtModel.Text.Trim().ToString());
                _paraList.Add(_para);

                OledbHelper.ExecuteNonQuery(strSql, _paraList.ToArray());
            }
            catch (Exception exc)
            {
                // This is the only handler in the form that reports the exception text itself; the
                // device handlers swallow theirs.
                MessageBox.Show(exc.Message);
            }
        }
        /// <summary>
        /// 判断序列号是否已经修改过
        /// </summary>
        private bool searchResult(string strMAC)
        {
            // Stays false when no row matches and also when the text cannot be converted or the
            // query throws, so a bad number is treated as not yet used.
            bool found = false;
            try
            {
                string strSql = "select * from MACList where MAC=@MAC";
                OleDbParameter _para = new OleDbParameter("@MAC", Convert.ToUInt64(strMAC));
                // ExecuteScalar yields the first column of the first row, so any matching row
                // gives a non-null value, while no row gives null.
                object firstValue = OledbHelper.ExecuteScalar(strSql, _para);
                if (firstValue != null)
                {
                    found = true;
                }
            }
            catch { }
            return found;
        }
        #endregion

        #region 新建通讯对象
        /// <summary>
        /// 新建通讯对象
        /// </summary>
        private IConnectionCustom CreateConnection()
        {
            // Returns null when the COM object cannot be created, instead of letting the exception
            // reach the caller.
            IConnectionCustom _ptrConnection = null;
            try
            {
                string strLicense = "Demo";
                ClassCreator _creator = new ClassCreatorClass();
                // Asks for the connection object as an out-of-process local server, passing the
                // license string along with an empty third argument.
                _ptrConnection = (IConnectionCustom)_creator.CreateInstanceLic("Falcon.ConnectionObject", tagCLSCTX.CLSCTX_LOCAL_SERVER, "", strLicense);
            }
            catch
            {
                return null;
            }
            return _ptrConnection;
        }
        #endregion

        #region 手写地址修改
        /// <summary>
        /// 手动修改序列号
        /// </summary>
        private void btnManually_Click(object sender, EventArgs e)
        {
            // Same checks and flow as btnAuto_Click, but on txtHex3 and txtInt3, and without
            // advancing the serial or updating the Record entry after a write.
            if (!IsValidHex(txtHex3.Text))
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue("Public", "00009"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            // A serial already in MACList needs OK from the user; Cancel returns before any
            // connection is made.
            if (searchResult(txtInt3.Text))
            {
                if (MessageBox.Show(PublicVariable.iniOthers.ReadValue("Public", "00008"), PublicVariable.StrInformation, MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    return;
                }
            }

            bool boolRead = false;

            Cursor.Current = Cursors.WaitCursor;

            IConnectionCustom _ptrConnection = null;

            DeviceOpenError mResult = 0;

            IConnectionManager _Manager = new ConnectionManager();

            try
            {
                // Converts the dotted hex into the space-separated decimal byte string the write
                // call takes, as in btnAuto_Click.
                string Seq = "";

                string[] strArray = txtHex3.Text.Trim().Split('.');
                for (int i = 0; i < strArray.Length; i++)
                {
                    Seq += Convert.ToInt32(GlobalClass.AddLeftZero(strArray[i], 2), 16).ToString() + " ";
                }

                _ptrMemoryAccess = new PropertyAccess();
                if (_ptrMemoryAccess != null)
                {
                    _ptrConnection = CreateConnection();
                    if (!_ptrConnection.Equals(null))
                    {
                        _ptrConnection.Mode = ConnectionMode.cmEibConnection;

                        string strAddress = nuAddress1.Value.ToString() + "." + nuAddress2.Value.ToString() + "." + nuAddress3.Value.ToString();

                        _ptrConnection.TargetAddress = strAddress;
                        if (KnxFalconCommunicate.strInterface == null || KnxFalconCommunicate.strInterface == "")
                        {
                            object objParameters = _Manager.GetDefaultConnection().Parameters;
                            mResult = _ptrConnection.Open2(_Manager.GetDefaultConnection().guidEdi, objParameters);
                        }
                        else
                        {
                            bool bDefault = true;
                            for (int index = 0; index < _Manager.Count; index++)
                            {
                                if (KnxFalconCommunicate.strInterface == _Manager.Item(index).Name.ToString())
                                {
                                    bDefault = false;
                                    object objParameters = _Manager.Item(index).Parameters;
                                    Guid guidEdi = _Manager.Item(index).guidEdi;
                                    mResult = _ptrConnection.Open2(guidEdi, objParameters);
                                    break;
                                }
                            }
                            if (bDefault)
                            {
                                object objParameters = _Manager.GetDefaultConnection().Parameters;
                                mResult = _ptrConnection.Open2(_Manager.GetDefaultConnection().guidEdi, objParameters);
                            }
                        }

                        if (mResult == DeviceOpenError.OK)
                        {
                            _ptrMemoryAccess.Connection = (IConnection)_ptrConnection;
                            if (!_ptrMemoryAccess.Equals(null))
                            {
                                // Same property and arguments as the Auto write; only the source
                                // box differs.
                                _ptrMemoryAccess.Write(0, 11, EibPropertyDataType.PDT_GENERIC_06, 1, 1, Seq, false);
                                if (System.Runtime.InteropServices.Marshal.IsComObject(_ptrConnection)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_ptrConnection);
                                _ptrConnection = null;
                                boolRead = true;

                                // Saves the history row with the manual texts; the boxes keep
                                // their value afterwards, so a second click on the same serial
                                // meets the confirmation prompt.
                                SaveToDB(txtHex3.Text.Trim(), txtInt3.Text.Trim());
                            }
                        }
                    }
                }
            }
            catch { }

            try
            {
                if (_ptrMemoryAccess != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_ptrMemoryAccess)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_ptrMemoryAccess);
                    _ptrMemoryAccess = null;
                }
                if (_ptrConnection != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_ptrConnection)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_ptrConnection);
                    _ptrConnection = null;
                }
                if (!boolRead) MessageBox.Show(PublicVariable.iniOthers.ReadValue("Public", "00006"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show(PublicVariable.iniOthers.ReadValue("Public", "00007"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region 历史查看
        /// <summary>
        /// 显示修改序列号历史
        /// </summary>
        private void btnList_Click(object sender, EventArgs e)
        {
            // Opened modally, so this form waits until the history list is closed.
            FrmMACList _frmlist = new FrmMACList();
            _frmlist.ShowDialog();
        }
        #endregion

        #region 十进制和十六进制序列号转换
        /// <summary>
        /// Shared by all four conversion handlers. While one of them is rewriting its partner box,
        /// the partner's TextChanged sees the flag and returns, which stops the two boxes from
        /// updating each other endlessly.
        /// </summary>
        bool isChange = false;

        /// <summary>
        /// Converts the decimal Auto serial into dotted hex in txtHex2 and stores both forms in the
        /// ini file.
        /// </summary>
        private void txtInt2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The early returns leave isChange as it is; only the handler that set it clears
                // it again.
                if (isChange) return;
                if (txtInt2.Text == null || txtInt2.Text == "") return;
                isChange = true;

                // "X2" gives at least two upper-case hex digits, for example 266 gives "10A"; text
                // that is not a valid unsigned 64-bit number throws into the catch and txtHex2 is
                // left unchanged.
                string strHex = Convert.ToUInt64(txtInt2.Text).ToString("X2");
                // The following Substring calls need twelve characters, so the value has to be
                // padded to that width: "10A" becomes "00000000010A". A number above
                // 281474976710655 has more than twelve digits and the upper ones are cut off.
                strHex = GlobalClass.AddLeftZero(strHex, 12);
                string strModify = "";
                strModify += strHex.Substring(0, 2) + ".";
                strModify += strHex.Substring(2, 2) + ".";
                strModify += strHex.Substring(4, 2) + ".";
                strModify += strHex.Substring(6, 2) + ".";
                strModify += strHex.Substring(8, 2) + ".";
                strModify += strHex.Substring(10, 2);
                // Groups the twelve digits as pairs, giving "00.00.00.00.01.0A" for 266; isChange
                // keeps txtHex2_TextChanged from firing back into this handler.
                txtHex2.Text = strModify;

                string ConfigFolder = Application.StartupPath + "\\ConfigureInfo";
                IniReaderWriter _iniReaderWriter = new IniReaderWriter(ConfigFolder + "\\CommunicationMode.ini");
                _iniReaderWriter.WriteValue("Serial", "Int1", txtInt2.Text.ToString());
                _iniReaderWriter.WriteValue("Serial", "Hex1", txtHex2.Text.ToString());

                // Cleared both here and after the catch, so an exception in the conversion cannot
                // leave the flag set and freeze all four boxes.
                isChange = false;
            }
            catch { }

            isChange = false;

            // Only reached after a conversion attempt; it re-derives txtInt2 from the hex text, so
            // a leading-zero entry such as "0266" is rewritten as "266" and both ini keys are
            // saved again.
            txtHex2_TextChanged(null, null);
        }

        /// <summary>
        /// Same conversion as txtInt2_TextChanged, applied to the manual boxes txtInt3 and txtHex3
        /// with the Int2 and Hex2 ini keys.
        /// </summary>
        private void txtInt3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isChange) return;
                if (txtInt3.Text == null || txtInt3.Text == "") return;
                isChange = true;

                // Example: 4095 gives "FFF", padded to "000000000FFF" and shown as
                // 00.00.00.00.0F.FF.
                string strHex = Convert.ToUInt64(txtInt3.Text).ToString("X2");
                strHex = GlobalClass.AddLeftZero(strHex, 12);
                string strModify = "";
                strModify += strHex.Substring(0, 2) + ".";
                strModify += strHex.Substring(2, 2) + ".";
                strModify += strHex.Substring(4, 2) + ".";
                strModify += strHex.Substring(6, 2) + ".";
                strModify += strHex.Substring(8, 2) + ".";
                strModify += strHex.Substring(10, 2);
                txtHex3.Text = strModify;

                string ConfigFolder = Application.StartupPath + "\\ConfigureInfo";
                IniReaderWriter _iniReaderWriter = new IniReaderWriter(ConfigFolder + "\\CommunicationMode.ini");
                _iniReaderWriter.WriteValue("Serial", "Int2", txtInt3.Text.ToString());
                _iniReaderWriter.WriteValue("Serial", "Hex2", txtHex3.Text.ToString());

                isChange = false;
            }
            catch { }

            isChange = false;
        }

        /// <summary>
        /// Attached in the designer to txtInt2, txtInt3, txt1 and txt2; as written it accepts every
        /// key.
        /// </summary>
        private void txtInt2_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Attached to both masked hex boxes; as written it accepts every key.
        /// </summary>
        private void txtHex2_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Converts the dotted hex in txtHex2 back to a decimal number in txtInt2 and saves both to
        /// the ini file.
        /// </summary>
        private void txtHex2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Returns at once when the change came from txtInt2_TextChanged, which has already
                // set the decimal text.
                if (isChange) return;
                isChange = true;
                // The masked box can contain spaces in unfilled positions, which is why each group
                // is stripped of spaces and padded back to two digits below.
                string strHex = txtHex2.Text;
                string[] strArray = strHex.Split('.');
                strHex = "";
                for (int i = 0; i < strArray.Length; i++)
                {
                    string strModify = strArray[i];
                    // Example: a group "A " becomes "A" and then "0A", so "00.00.00.00.01.A " is
                    // read as "00000000010A", which is 266.
                    strModify = strModify.Replace(" ", "").Trim();
                    strModify = GlobalClass.AddLeftZero(strModify, 2);
                    strHex += strModify;
                }
                // Any character that is not a hex digit makes this throw; the catch leaves txtInt2
                // and the ini keys unchanged.
                txtInt2.Text = Convert.ToUInt64(strHex, 16).ToString();

                string ConfigFolder = Application.StartupPath + "\\ConfigureInfo";
                IniReaderWriter _iniReaderWriter = new IniReaderWriter(ConfigFolder + "\\CommunicationMode.ini");
                // Saved in the order Hex1 then Int1, the reverse of the decimal handler, but both
                // keys always end with the pair shown on screen.
                _iniReaderWriter.WriteValue("Serial", "Hex1", txtHex2.Text.ToString());
                _iniReaderWriter.WriteValue("Serial", "Int1", txtInt2.Text.ToString());

                isChange = false;
            }
            catch { }

            isChange = false;
        }

        /// <summary>
        /// Mirror of txtHex2_TextChanged for the manual boxes, writing txtInt3 and the Hex2 and
        /// Int2 ini keys.
        /// </summary>
        private void txtHex3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isChange) return;
                isChange = true;
                string strHex = txtHex3.Text;
                string[] strArray = strHex.Split('.');
                strHex = "";
                for (int i = 0; i < strArray.Length; i++)
                {
                    string strModify = strArray[i];
                    strModify = strModify.Replace(" ", "").Trim();
                    strModify = GlobalClass.AddLeftZero(strModify, 2);
                    strHex += strModify;
                }
                txtInt3.Text = Convert.ToUInt64(strHex, 16).ToString();

                string ConfigFolder = Application.StartupPath + "\\ConfigureInfo";
                IniReaderWriter _iniReaderWriter = new IniReaderWriter(ConfigFolder + "\\CommunicationMode.ini");
                _iniReaderWriter.WriteValue("Serial", "Hex2", txtHex3.Text.ToString());
                _iniReaderWriter.WriteValue("Serial", "Int2", txtInt3.Text.ToString());

                isChange = false;
            }
            catch { }

            isChange = false;
        }

        /// <summary>
        /// Leaving the box empty resets it to "0", which fires txtInt2_TextChanged and shows
        /// 00.00.00.00.00.00 in txtHex2.
        /// </summary>
        private void txtInt2_Leave(object sender, EventArgs e)
        {
            if (txtInt2.Text == "") txtInt2.Text = "0";
        }

        private void txtInt3_Leave(object sender, EventArgs e)
        {
            if (txtInt3.Text == "") txtInt3.Text = "0";
        }

        /// <summary>
        /// Checks each character against the allowed set one at a time and stops at the first miss.
        /// An empty string has no characters to check and counts as valid; a space from the masked
        /// box counts as invalid.
        /// </summary>
        private bool IsValidHex(string strValue)
        {
            Boolean Hex = true;
            // Digits, both letter cases and the dot separator are the only accepted characters.
            string str = "abcdefABCDEF1234567890.";
            for (int i = 0; i < strValue.Length; i++)
            {
                string CharStr = strValue.Substring(i, 1).ToString();

                if (!str.Contains(CharStr))
                {
                    Hex = false;
                    break;
                }
            }
            return Hex;
        }

        #endregion

        /// <summary>
        /// Every keystroke in the lower range bound is written to Range1 at once, so the Save range
        /// button does not need to persist anything.
        /// </summary>
        private void txt1_TextChanged(object sender, EventArgs e)
        {
            string ConfigFolder = Application.StartupPath + "\\ConfigureInfo";
            IniReaderWriter _iniReaderWriter = new IniReaderWriter(ConfigFolder + "\\CommunicationMode.ini");
            _iniReaderWriter.WriteValue("Serial", "Range1", txt1.Text.ToString());
        }

        private void txt2_TextChanged(object sender, EventArgs e)
        {
            string ConfigFolder = Application.StartupPath + "\\ConfigureInfo";
            IniReaderWriter _iniReaderWriter = new IniReaderWriter(ConfigFolder + "\\CommunicationMode.ini");
            _iniReaderWriter.WriteValue("Serial", "Range2", txt2.Text.ToString());
        }

        /// <summary>
        /// Unlocks both range boxes for editing; they are disabled in the designer and locked again
        /// by btnRange_Click.
        /// </summary>
        private void btnEnable_Click(object sender, EventArgs e)
        {
            txt1.Enabled = true;
            txt2.Enabled = true;
        }

        /// <summary>
        /// Keeps the upper bound from falling below the lower one; an empty box counts as 0.
        /// </summary>
        private void txt2_Leave(object sender, EventArgs e)
        {
            ulong t1 = txt1.Text == "" ? 0 : Convert.ToUInt64(txt1.Text);
            ulong t2 = txt2.Text == "" ? 0 : Convert.ToUInt64(txt2.Text);
            // Example: lower 500 and upper 100 raises the upper bound to 500 when the focus leaves
            // it.
            if (t2 < t1) txt2.Text = t1.ToString();
            txt2.SelectionStart = txt2.Text.Length;
        }

        /// <summary>
        /// The opposite check on the lower bound: instead of clamping, a lower bound above the
        /// upper one is reset to 0.
        /// </summary>
        private void txt1_Leave(object sender, EventArgs e)
        {
            ulong t1 = txt1.Text == "" ? 0 : Convert.ToUInt64(txt1.Text);
            ulong t2 = txt2.Text == "" ? 0 : Convert.ToUInt64(txt2.Text);
            // Example: lower 500 and upper 100 turns the lower bound into "0"; the reset fires
            // txt1_TextChanged, which stores the 0 in Range1.
            if (t1 > t2) txt1.Text = "0";
            txt1.SelectionStart = txt1.Text.Length;
        }

        /// <summary>
        /// Only locks the boxes again; the values were already written to the ini file as they were
        /// typed.
        /// </summary>
        private void btnRange_Click(object sender, EventArgs e)
        {
            txt1.Enabled = false;
            txt2.Enabled = false;
        }

        /// <summary>
        /// Each spinner writes its own key as it changes, including when FrmSequence_Load restores
        /// it, so Num1 to Num3 always hold the last address shown.
        /// </summary>
        private void nuAddress1_ValueChanged(object sender, EventArgs e)
        {
            string ConfigFolder = Application.StartupPath + "\\ConfigureInfo";
            IniReaderWriter _iniReaderWriter = new IniReaderWriter(ConfigFolder + "\\CommunicationMode.ini");
            _iniReaderWriter.WriteValue("Serial", "Num1", nuAddress1.Value.ToString());
        }

        /// <summary>
        /// Model and Remark are saved as typed and read back by SaveToDB for the next history row.
        /// </summary>
        private void txtModel_TextChanged(object sender, EventArgs e)
        {
            string ConfigFolder = Application.StartupPath + "\\ConfigureInfo";
            IniReaderWriter _iniReaderWriter = new IniReaderWriter(ConfigFolder + "\\CommunicationMode.ini");
            _iniReaderWriter.WriteValue("Serial", "Model", txtModel.Text.ToString());
        }

        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            string ConfigFolder = Application.StartupPath + "\\ConfigureInfo";
            IniReaderWriter _iniReaderWriter = new IniReaderWriter(ConfigFolder + "\\CommunicationMode.ini");
            _iniReaderWriter.WriteValue("Serial", "Remark", txtRemark.Text.ToString());
        }

        private void nuAddress2_ValueChanged(object sender, EventArgs e)
        {
            string ConfigFolder = Application.StartupPath + "\\ConfigureInfo";
            IniReaderWriter _iniReaderWriter = new IniReaderWriter(ConfigFolder + "\\CommunicationMode.ini");
            _iniReaderWriter.WriteValue("Serial", "Num2", nuAddress2.Value.ToString());
        }

        private void nuAddress3_ValueChanged(object sender, EventArgs e)
        {
            string ConfigFolder = Application.StartupPath + "\\ConfigureInfo";
            IniReaderWriter _iniReaderWriter = new IniReaderWriter(ConfigFolder + "\\CommunicationMode.ini");
            _iniReaderWriter.WriteValue("Serial", "Num3", nuAddress3.Value.ToString());
        }

    }
}
