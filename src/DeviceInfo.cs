/*
 * Stores and reads device records, device type names, display modes and button images in an OleDb
 * database through the static OledbHelper. It also moves picture sets between that database, INI
 * bag files and a byte array built with KnxCommunication.ImageConvert. Every member is static and
 * builds its own SQL. The only shared inputs are the connection string held by OledbHelper and the
 * PublicVariable flags that Add uses to choose among DeviceType, DeviceType2 and DeviceType3.
 * Device rows are found by Address in most lookups and by the numeric Index column in updates,
 * deletes and the DALI reads, while image positions come from joining ImagePosition or
 * ImagePositionForMPT with ImageShowMode and WorkMode. Many methods swallow exceptions and report
 * failure as -1, false, null or an empty list, but several lookups let cast and database errors
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    /// <summary>
    /// Holds no instance state. Every member is static and creates its SQL text and OleDb
    /// parameters locally on each call.
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// Any non-null scalar from the Address query counts as a match. There is no try/catch
        /// here, so a database error reaches the caller instead of producing false.
        /// </summary>
        public static bool Exists(string address)
        {
            string strSql = "select * from DeviceList where Address=@Address";
            OleDbParameter parm1 = new OleDbParameter("@Address", address);
            if (OledbHelper.ExecuteScalar(strSql, parm1) != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Inserts a DeviceList row and returns the value read back for the same Address, or -1 if
        /// any step throws. The insert and the read-back are separate statements, so if several
        /// rows share the Address, the read-back returns whichever row the scalar query yields.
        /// </summary>
        public static int Add(string address, string typeName, string remark)
        {
            int result = -1;
            try
            {
                string strSql = "insert into DeviceList(Address,DeviceType,Remark,Model) " +
                 "values(@Address,@DeviceType,@Remark,@Model)";

                // OleDb binds parameters by position, not by name, so the four parameters must be
                // added in the same order as the placeholders in the values clause.
                var paramList = new List<OleDbParameter>();
                OleDbParameter parm1 = new OleDbParameter("@Address", address);
                paramList.Add(parm1);
                // The device type table depends on the global product flag. SELDEREN uses
                // DeviceType2, Acematic uses DeviceType3, and all others use DeviceType. The type
                // name must exist in that table, or the int cast throws and the method returns -1.
                if (PublicVariable.isSELDEREN)
                {
                    parm1 = new OleDbParameter("@DeviceType", GetDevieTypeIDFromNameForSELDEREN(typeName));
                }
                else if (PublicVariable.isAcematic)
                {
                    parm1 = new OleDbParameter("@DeviceType", GetDevieTypeIDFromNameForAcematic(typeName));
                }
                else
                {
                    parm1 = new OleDbParameter("@DeviceType", GetDevieTypeIDFromName(typeName));
                }
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@Remark", remark);
                paramList.Add(parm1);
                // Model stores the type name text itself, while DeviceType above stores the ID
                // looked up from that name.
                parm1 = new OleDbParameter("@Model", typeName);
                paramList.Add(parm1);
                // The affected row count is ignored. Success is judged only by whether the
                // read-back below finds the row.
                OledbHelper.ExecuteNonQuery(strSql, paramList.ToArray());

                // Rereads the row by Address and unboxes the scalar result of select * as int. If
                // no row comes back or that value isn't an int, the cast throws and the catch
                // turns the result into -1.
                strSql = "select * from DeviceList where Address=@Address";
                parm1 = new OleDbParameter("@Address", address);
                result = (int)OledbHelper.ExecuteScalar(strSql, parm1);
            }
            catch
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Looks up a type ID in DeviceType by exact name. If no row matches, the unboxing cast
        /// throws and the exception reaches the caller; Add catches it and returns -1.
        /// </summary>
        public static int GetDevieTypeIDFromName(string name)
        {
            string strSql = "select ID from DeviceType where [Name]=@Name";
            OleDbParameter parm1 = new OleDbParameter("@Name", name);
            return (int)OledbHelper.ExecuteScalar(strSql, parm1);
        }

        /// <summary>
        /// Same lookup against DeviceType2, the table Add uses when PublicVariable.isSELDEREN is
        /// set.
        /// </summary>
        public static int GetDevieTypeIDFromNameForSELDEREN(string name)
        {
            string strSql = "select ID from DeviceType2 where [Name]=@Name";
            OleDbParameter parm1 = new OleDbParameter("@Name", name);
            return (int)OledbHelper.ExecuteScalar(strSql, parm1);
        }

        /// <summary>
        /// Same lookup against DeviceType3, which Add uses when isAcematic is set and isSELDEREN is
        /// not.
        /// </summary>
        public static int GetDevieTypeIDFromNameForAcematic(string name)
        {
            string strSql = "select ID from DeviceType3 where [Name]=@Name";
            OleDbParameter parm1 = new OleDbParameter("@Name", name);
            return (int)OledbHelper.ExecuteScalar(strSql, parm1);
        }

        /// <summary>
        /// Returns the stored type ID for an address through an unboxing cast, so a missing row or
        /// a non-int column throws to the caller. GetDeviceTypeForAddress runs the same query but
        /// converts with Convert.ToInt32.
        /// </summary>
        public static int GetDeviceTypeByAddress(string strAddress)
        {
            string strSql = "select DeviceType from DeviceList where [Address]=@Address";
            OleDbParameter parm1 = new OleDbParameter("@Address", strAddress);
            return (int)OledbHelper.ExecuteScalar(strSql, parm1);
        }

        /// <summary>
        /// Copies the first five columns of the matching DeviceList row into strings. With no match
        /// the array is still returned, holding five nulls; null is returned only when an exception
        /// occurs. If several rows share the address, the last row read overwrites the earlier
        /// ones.
        /// </summary>
        public static string[] GetDeviceInfobyAddress(string Address)
        {
            string[] result = null;
            try
            {
                // Allocated before the query, so a missing row or a null reader still yields a
                // non-null array.
                result = new string[5];
                string strSql = "select * from DeviceList where [Address]=@Address";
                OleDbParameter parm1 = new OleDbParameter("@Address", Address);
                OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, parm1);
                if (odr != null)
                {
                    while (odr.Read())
                    {
                        result[0] = odr.GetValue(0).ToString();
                        result[1] = odr.GetValue(1).ToString();
                        result[2] = odr.GetValue(2).ToString();
                        result[3] = odr.GetValue(3).ToString();
                        result[4] = odr.GetValue(4).ToString();
                    }
                    odr.Close();
                }
            }
            catch
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Type 0 removes one device together with its bag links and files. Any other type clears
        /// every BagType=1 link and every DeviceList row with DeviceType 0. Returns false if a
        /// statement throws, and statements that already ran stay applied.
        /// </summary>
        public static bool Delete(int index, int type)
        {
            bool result = true;
            try
            {
                string strSql;
                if (type == 0)
                {
                    // BagFileList rows are deleted first because the subquery finds them through
                    // BagLink; deleting BagLink first would make the subquery empty and leave
                    // those files in place. The device index is matched against BagLink.Address as
                    // text, so index 12 is passed as "12".
                    strSql = "delete from BagFileList where [Index] in (select ID from BagLink where BagType=1 and Address=@Address)";
                    OleDbParameter parm1 = new OleDbParameter("@Address", index.ToString());
                    OledbHelper.ExecuteNonQuery(strSql, parm1);
                    strSql = "delete from BagLink where Address=@Address and BagType=1";
                    // Reuses the same @Address parameter object for the second statement, after
                    // the files that depend on these links are gone.
                    OledbHelper.ExecuteNonQuery(strSql, parm1);
                    strSql = "delete from DeviceList where [Index]=@Index";
                    parm1 = new OleDbParameter("@Index", index);
                    OledbHelper.ExecuteNonQuery(strSql, parm1);
                }
                else
                {
                    // Same order as the single-device branch, applied to every BagType=1 link
                    // instead of one address.
                    strSql = "delete from BagFileList where [Index] in (select ID from BagLink where BagType=1)";
                    OledbHelper.ExecuteNonQuery(strSql);
                    strSql = "delete from BagLink where BagType=1";
                    OledbHelper.ExecuteNonQuery(strSql);
                    strSql = "delete from DeviceList where DeviceType=0";
                    OledbHelper.ExecuteNonQuery(strSql);
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Deletes a device's ImageListForMPTLC rows before its DeviceList row, both keyed by the
        /// numeric index. Returns false if either statement throws; if the second fails, the first
        /// delete is kept.
        /// </summary>
        public static bool DeleteMPTLC(int index)
        {
            bool result = true;
            try
            {
                string strSql;
                strSql = "delete * from ImageListForMPTLC where DeviceIndex=@DeviceIndex";
                OleDbParameter parm1 = new OleDbParameter("@DeviceIndex", index);
                OledbHelper.ExecuteNonQuery(strSql, parm1);
                strSql = "delete * from DeviceList where [Index]=@Index";
                parm1 = new OleDbParameter("@Index", index);
                OledbHelper.ExecuteNonQuery(strSql, parm1);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Appends one grid row as: running number (current RowCount + 1), address, type text,
        /// remark, id and false as the last cell. The cell order must fit the grid's columns and
        /// matches the rows that ReadDeviceListToDatagridView adds.
        /// </summary>
        public static void AddDeviceInfoToDatagridview(string address,string typeValue,string remark,int id,DataGridView dgv)
        {
            dgv.Rows.Add(new object[] { dgv.RowCount + 1, address, typeValue, remark,id,false });
        }

        /// <summary>
        /// Adds a row for each device whose DeviceType matches a DeviceType ID, ordered by address;
        /// the inner join leaves out devices whose type has no match in that table. Cells follow
        /// the AddDeviceInfoToDatagridview layout, so the query's Name (column 2) goes before
        /// Remark (column 1). The grid is not cleared first, and errors are not caught here.
        /// </summary>
        public static void ReadDeviceListToDatagridView(DataGridView dgv)
        {
            string strSql = "select DeviceList.Address,DeviceList.Remark,DeviceType.Name,DeviceList.Index from DeviceList,DeviceType " +
                "where DeviceList.DeviceType=DeviceType.ID order by DeviceList.Address";
            OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, OledbHelper.DbConnString, null);
            while (odr.Read())
            {
                dgv.Rows.Add(new object[] { dgv.RowCount + 1, odr.GetValue(0).ToString(), odr.GetValue(2).ToString(),
                odr.GetValue(1).ToString(),odr.GetValue(3).ToString(),false});
            }
            odr.Close();
        }

        /// <summary>
        /// Same as ReadDeviceListToDatagridView but takes the type name from DeviceType2.
        /// </summary>
        public static void ReadDeviceListToDatagridViewForSELDEREN(DataGridView dgv)
        {
            string strSql = "select DeviceList.Address,DeviceList.Remark,DeviceType2.Name,DeviceList.Index from DeviceList,DeviceType2 " +
                "where DeviceList.DeviceType=DeviceType2.ID order by DeviceList.Address";
            OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, OledbHelper.DbConnString, null);
            while (odr.Read())
            {
                dgv.Rows.Add(new object[] { dgv.RowCount + 1, odr.GetValue(0).ToString(), odr.GetValue(2).ToString(),
                odr.GetValue(1).ToString(),odr.GetValue(3).ToString(),false});
            }
            odr.Close();
        }

        /// <summary>
        /// Same as ReadDeviceListToDatagridView but takes the type name from DeviceType3.
        /// </summary>
        public static void ReadDeviceListToDatagridViewForAcematic(DataGridView dgv)
        {
            string strSql = "select DeviceList.Address,DeviceList.Remark,DeviceType3.Name,DeviceList.Index from DeviceList,DeviceType3 " +
                "where DeviceList.DeviceType=DeviceType3.ID order by DeviceList.Address";
            OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, OledbHelper.DbConnString, null);
            while (odr.Read())
            {
                dgv.Rows.Add(new object[] { dgv.RowCount + 1, odr.GetValue(0).ToString(), odr.GetValue(2).ToString(),
                odr.GetValue(1).ToString(),odr.GetValue(3).ToString(),false});
            }
            odr.Close();
        }

        /// <summary>
        /// Returns every DeviceType name ordered by ID. These are the names GetDevieTypeIDFromName
        /// can map back to an ID.
        /// </summary>
        public static List<string> ReadDeviceType()
        {
            List<string> result = new List<string>();
            string strSql = "select [Name] from DeviceType order by ID";
            OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, OledbHelper.DbConnString, null);
            while (odr.Read())
            {
                result.Add(odr.GetValue(0).ToString());
            }
            odr.Close();
            return result;
        }

        /// <summary>
        /// Names come from DeviceType2, the table Add and GetDevieTypeIDFromNameForSELDEREN use
        /// when isSELDEREN is set.
        /// </summary>
        public static List<string> ReadDeviceTypeForSELDEREN()
        {
            List<string> result = new List<string>();
            // Only the type with ID 2 is offered for SELDEREN.
            string strSql = "select [Name] from DeviceType2 where ID=2 order by ID";
            OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, OledbHelper.DbConnString, null);
            while (odr.Read())
            {
                result.Add(odr.GetValue(0).ToString());
            }
            odr.Close();
            return result;
        }

        /// <summary>
        /// Returns every DeviceType3 name ordered by ID. Unlike the SELDEREN list, no ID filter is
        /// applied.
        /// </summary>
        public static List<string> ReadDeviceTypeForAcematic()
        {
            List<string> result = new List<string>();
            string strSql = "select [Name] from DeviceType3 order by ID";
            OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, OledbHelper.DbConnString, null);
            while (odr.Read())
            {
                result.Add(odr.GetValue(0).ToString());
            }
            odr.Close();
            return result;
        }

        /// <summary>
        /// Lists the devices of one type ID, ordered by address, each as column 1 followed by
        /// column 3 in brackets; values A and B give "A(B)". Columns are read by position, so the
        /// result depends on DeviceList's column order.
        /// </summary>
        public static List<string> ReadDeviceList(int type)
        {
            List<string> result = new List<string>();
            string strSql = "select * from DeviceList where DeviceType=@DeviceType order by Address";
            OleDbParameter parm1 = new OleDbParameter("@DeviceType",type);
            OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, parm1);
            while (odr.Read())
            {
                result.Add(string.Format("{0}({1})", odr.GetValue(1), odr.GetValue(3)));
            }
            odr.Close();
            return result;
        }

        /// <summary>
        /// Returns 0 when there is no row or Mode is empty or not an integer, because TryParse sets
        /// the result to 0 on failure.
        /// </summary>
        public static int ReadDeviceMode(string address)
        {
            int result = 0;
            
            string strSql = "select [Mode] from DeviceList where Address=@Address";
            OleDbParameter parm1 = new OleDbParameter("@Address", address);
            // Convert.ToString turns a null or DBNull scalar into an empty string, so TryParse
            // fails quietly instead of throwing.
            int.TryParse(Convert.ToString(OledbHelper.ExecuteScalar(strSql,parm1)),out result);
            return result;
        }

        /// <summary>
        /// Loads columns 5 and 6 of the row with this Index into dl's request and response strings.
        /// Both are cleared first, so a missing row leaves them empty and still returns true; false
        /// is returned only when an exception occurs.
        /// </summary>
        public static bool ReadDALIGroupAddressString(DALI dl,int index)
        {
            bool result = true;
            try
            {
                dl.Requeststring = "";
                dl.Responsestring = "";
                string strSql = "select * from DeviceList where Index=@Index";
                OleDbParameter parm1 = new OleDbParameter("@Index", index);
                OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, parm1);
                while (odr.Read())
                {
                    dl.Requeststring = odr.GetValue(5).ToString();
                    dl.Responsestring = odr.GetValue(6).ToString();
                }
                odr.Close();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Loads column 7 of the row with this Index into dl.StrPerson. It is cleared first, so a
        /// missing row gives an empty string and a true result.
        /// </summary>
        public static bool ReadDALIPerson(DALI dl, int index)
        {
            bool result = true;
            try
            {
                dl.StrPerson = "";
                string strSql = "select * from DeviceList where Index=@Index";
                OleDbParameter parm1 = new OleDbParameter("@Index", index);
                OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, parm1);
                while (odr.Read())
                {
                    dl.StrPerson = odr.GetValue(7).ToString();
                }
                odr.Close();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the update changes at least one row, so an unknown index gives
        /// false, just as a database error does. Other rows that already use the new address are
        /// not checked.
        /// </summary>
        public static bool AlterDeviceAddress(string newAddress,int index)
        {
            bool result = true;
            try
            {
                string strSql = "update DeviceList set Address=@Address where [Index]=@Index";
                var paramList = new List<OleDbParameter>();
                OleDbParameter parm1 = new OleDbParameter("@Address", newAddress);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@Index", index);
                paramList.Add(parm1);
                if (OledbHelper.ExecuteNonQuery(strSql, paramList.ToArray()) > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Writes both address strings in one statement. The parameters follow the SET clause and
        /// then the WHERE clause, as OleDb's positional binding requires. Returns false when no row
        /// has this index or the update throws.
        /// </summary>
        public static bool AlterDALIGroupAddress(string Requeststring, string Responsestring, int index)
        {
            bool result = true;
            try
            {
                string strSql = "update DeviceList set RequestAddress=@RequestAddress , ResponseAddress=@ResponseAddress where [Index]=@Index";
                var paramList = new List<OleDbParameter>();
                OleDbParameter parm1 = new OleDbParameter("@RequestAddress", Requeststring);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@ResponseAddress", Responsestring);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@Index", index);
                paramList.Add(parm1);
                if (OledbHelper.ExecuteNonQuery(strSql, paramList.ToArray()) > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Stores strIndex as the device's PersonIndex. Returns true only when a row was updated,
        /// and false for an unknown index or an exception.
        /// </summary>
        public static bool UpdataDALIPersonIndex(string strIndex, int index)
        {
            bool result = true;
            try
            {
                string strSql = "update DeviceList set PersonIndex=@PersonIndex where [Index]=@Index";
                var paramList = new List<OleDbParameter>();
                OleDbParameter parm1 = new OleDbParameter("@PersonIndex", strIndex);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@Index", index);
                paramList.Add(parm1);
                if (OledbHelper.ExecuteNonQuery(strSql, paramList.ToArray()) > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Writes each picture's ImgStr into ImagePosition for the given index, one statement per
        /// picture. Errors are swallowed, so the caller gets no sign of failure, and pictures
        /// written before an error stay written.
        /// </summary>
        public static void AlterPicAddress(int WorkModeIndex,int ShowModeIndex,int index, params PicInfo[] picInfos)
        {
            try
            {
                foreach (PicInfo p in picInfos)
                {
                    string strSql = "update ImagePosition set ImagePic=@ImagePic where [Index]=@Index and [ShowMode]=ShowModeIndex and [WorkMode]=WorkModeIndex";
                    var paramList = new List<OleDbParameter>();
                    OleDbParameter parm1 = new OleDbParameter("@ImagePic", p.ImgStr);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@Index", index);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@ShowMode", ShowModeIndex);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@WorkMode", WorkModeIndex);
                    paramList.Add(parm1);
                    OledbHelper.ExecuteNonQuery(strSql, paramList.ToArray());
                }
            }
            catch{
            }
        }

        /// <summary>
        /// For each picture, resolves strShowMode to its ImageShowMode number and then writes the
        /// picture's ImgStr into ImagePic of the matching ImagePositionForMPT row. The name lookup
        /// runs once per picture, and any error ends the loop silently.
        /// </summary>
        public static void AlterPicAddressForMPT(int WorkModeIndex, string strShowMode, int index, params PicInfo[] picInfos)
        {
            try
            {
                foreach (PicInfo p in picInfos)
                {
                    // Stays 0 when no show mode has this name, so the update then targets ShowMode
                    // 0.
                    int showModeIndex = 0;
                    string strSql = "select * from ImageShowMode where Name=@Name order by ID";
                    OleDbParameter parm1 = new OleDbParameter("@Name", strShowMode);
                    OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, parm1);
                    while (odr.Read())
                    {
                        // Column 0 of ImageShowMode is used as the mode number; if several rows
                        // share the name, the last in ID order wins. A value that isn't an integer
                        // throws and ends the whole loop.
                        showModeIndex = Convert.ToInt32(odr.GetValue(0).ToString());
                    }
                    odr.Close();

                    // The placeholder order (ImagePic, Index, ShowMode, WorkMode) matches the
                    // order in which the parameters are added below.
                    strSql = "update ImagePositionForMPT set ImagePic=@ImagePic where [Index]=@Index and [ShowMode]=@ShowMode and [WorkMode]=@WorkMode";
                    var paramList = new List<OleDbParameter>();
                    parm1 = new OleDbParameter("@ImagePic", p.ImgStr);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@Index", index);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@ShowMode", showModeIndex);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@WorkMode", WorkModeIndex);
                    paramList.Add(parm1);
                    OledbHelper.ExecuteNonQuery(strSql, paramList.ToArray());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same steps as AlterPicAddressForMPT, but writes the ImagePic2 column, the one
        /// ShowButtonStatusListForMPT2 reads back.
        /// </summary>
        public static void AlterPicAddressForMPT2(int WorkModeIndex, string strShowMode, int index, params PicInfo[] picInfos)
        {
            try
            {
                foreach (PicInfo p in picInfos)
                {
                    int showModeIndex = 0;
                    string strSql = "select * from ImageShowMode where Name=@Name order by ID";
                    OleDbParameter parm1 = new OleDbParameter("@Name", strShowMode);
                    OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, parm1);
                    while (odr.Read())
                    {
                        showModeIndex = Convert.ToInt32(odr.GetValue(0).ToString());
                    }
                    odr.Close();

                    strSql = "update ImagePositionForMPT set ImagePic2=@ImagePic2 where [Index]=@Index and [ShowMode]=@ShowMode and [WorkMode]=@WorkMode";
                    var paramList = new List<OleDbParameter>();
                    parm1 = new OleDbParameter("@ImagePic2", p.ImgStr);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@Index", index);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@ShowMode", showModeIndex);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@WorkMode", WorkModeIndex);
                    paramList.Add(parm1);
                    OledbHelper.ExecuteNonQuery(strSql, paramList.ToArray());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same steps again for ImagePic3, the column ShowButtonStatusListForMPT3 reads back.
        /// </summary>
        public static void AlterPicAddressForMPT3(int WorkModeIndex, string strShowMode, int index, params PicInfo[] picInfos)
        {
            try
            {
                foreach (PicInfo p in picInfos)
                {
                    int showModeIndex = 0;
                    string strSql = "select * from ImageShowMode where Name=@Name order by ID";
                    OleDbParameter parm1 = new OleDbParameter("@Name", strShowMode);
                    OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, parm1);
                    while (odr.Read())
                    {
                        showModeIndex = Convert.ToInt32(odr.GetValue(0).ToString());
                    }
                    odr.Close();

                    strSql = "update ImagePositionForMPT set ImagePic3=@ImagePic3 where [Index]=@Index and [ShowMode]=@ShowMode and [WorkMode]=@WorkMode";
                    var paramList = new List<OleDbParameter>();
                    parm1 = new OleDbParameter("@ImagePic3", p.ImgStr);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@Index", index);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@ShowMode", showModeIndex);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@WorkMode", WorkModeIndex);
                    paramList.Add(parm1);
                    OledbHelper.ExecuteNonQuery(strSql, paramList.ToArray());
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Updates the remark of the device with this index. An unknown index and a database error
        /// are both silent, because the row count is ignored and exceptions are swallowed.
        /// </summary>
        public static void AlterDeviceRemark(string newRemark, int index)
        {
            try
            {
                string strSql = "update DeviceList set Remark=@Remark where [Index]=@Index";
                var paramList = new List<OleDbParameter>();
                OleDbParameter parm1 = new OleDbParameter("@Remark", newRemark);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@Index", index);
                paramList.Add(parm1);
                OledbHelper.ExecuteNonQuery(strSql, paramList.ToArray());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the mode number that ReadDeviceMode reads back by address; this method writes by
        /// index. Failures are silent.
        /// </summary>
        public static void AlterDeviceMode(int mode, int index)
        {
            try
            {
                string strSql = "update DeviceList set [Mode]=@Mode where [Index]=@Index";
                var paramList = new List<OleDbParameter>();
                OleDbParameter parm1 = new OleDbParameter("@Mode", mode);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@Index", index);
                paramList.Add(parm1);
                OledbHelper.ExecuteNonQuery(strSql, paramList.ToArray());
            }
            catch
            {

            }
        }

        /// <summary>
        /// Picks the ImageShowMode names offered for a type number. Types 0 and 3 give IDs below 2;
        /// 1 gives IDs 6 to 16 plus 33 to 36; 2 gives 6 to 16; 5 gives IDs below 6; 7, 10 and 11
        /// give 17 to 25; and 8 gives 26 to 32. On any error the list comes back empty.
        /// </summary>
        public static List<string> ShowDeviceModeList(int bytType)
        {
            List<string> result = new List<string>();
            try
            {
                // Default query, used for type numbers that no branch below matches, such as 4 or
                // 6.
                string strSql = "select [Name] from ImageShowMode where ID < 2 order by ID";
                if (bytType == 0)
                {
                    strSql = "select [Name] from ImageShowMode where ID < 2 order by ID";
                }
                else if (bytType == 1)
                {
                    strSql = "select [Name] from ImageShowMode where ID > 5 and ID < 17  or ID=33 or ID=34 or ID=35 or ID=36 order by ID";
                }
                else if (bytType == 2)
                {
                    strSql = "select [Name] from ImageShowMode where ID > 5 and ID < 17 order by ID";
                }
                else if (bytType == 3)
                {
                    strSql = "select [Name] from ImageShowMode where ID < 2 order by ID";
                }
                else if (bytType == 5)
                {
                    strSql = "select [Name] from ImageShowMode where ID < 6 order by ID";
                }
                else if (bytType == 7 || bytType == 10 || bytType == 11)
                {
                    strSql = "select [Name] from ImageShowMode where 17 <= ID and ID <= 25 order by ID";
                }
                else if (bytType == 8)
                {
                    strSql = "select [Name] from ImageShowMode where 26 <= ID and ID <= 32 order by ID";
                }

                // Every branch selects the single Name column, so one read loop serves all of
                // them.
                OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, OledbHelper.DbConnString, null);
                while (odr.Read())
                {
                    result.Add(odr.GetValue(0).ToString());
                }
                odr.Close();
            }
            catch
            {
                result = new List<string>();
            }
            return result;
        }

        /// <summary>
        /// Returns every ButtonList name ordered by ID, or an empty list on any error.
        /// </summary>
        public static List<string> ShowButtonList()
        {
            List<string> result = new List<string>();
            try
            {
                string strSql = "select [Name] from ButtonList order by ID";
                OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, OledbHelper.DbConnString, null);
                while (odr.Read())
                {
                    result.Add(odr.GetValue(0).ToString());
                }
                odr.Close();
            }
            catch
            {
                result = new List<string>();
            }
            return result;
        }

        /// <summary>
        /// Runs the caller's SQL text as given and returns the first two columns of each row as
        /// string pairs. No parameters are added here, so the caller supplies the whole statement.
        /// A query with fewer than two columns throws, and the method then returns an empty list.
        /// </summary>
        public static List<string[]> ShowButtonModeList(string strql)
        {
            List<string[]> result = new List<string[]>();
            try
            {
                OleDbDataReader odr = OledbHelper.ExecuteReader(strql, OledbHelper.DbConnString, null);
                while (odr.Read())
                {
                    result.Add(new string[] { odr.GetValue(0).ToString(), odr.GetValue(1).ToString() });
                }
                odr.Close();
            }
            catch
            {
                result = new List<string[]>();
            }
            return result;
        }

        /// <summary>
        /// Returns parallel lists in a queue, so callers must dequeue them in the order they were
        /// enqueued. Type 1 gives four lists (button IDs, Width*Height sizes, positions, work
        /// modes) from ImageForMPTLC rows with Type 0. Type 2 gives the IDs and names of work modes
        /// 1 to 14. Any other type, or an error while reading, gives an empty queue, because the
        /// lists are enqueued only after reading finishes.
        /// </summary>
        public static Queue<List<string>> ShowButtonModeListAry(int Type)
        {
            Queue<List<string>> result = new Queue<List<string>>();
            try
            {
                string strSql = "";
                if (Type == 1)
                {
                    strSql = "select * from ImageForMPTLC where Type=0 order by ID";
                    OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, OledbHelper.DbConnString, null);
                    var buttonIDs = new List<string>();
                    var sizes = new List<string>();
                    var positions = new List<string>();
                    var workModes = new List<string>();

                    while (odr.Read())
                    {
                        buttonIDs.Add(odr.GetValue(3).ToString());  //Buttonid
                        // A row with width 80 and height 40 gives "80*40".
                        sizes.Add(odr.GetValue(4).ToString() + "*" + odr.GetValue(5).ToString()); //Width*Height
                        positions.Add(odr.GetValue(2).ToString()); //Image Position
                        workModes.Add(odr.GetValue(8).ToString()); //workmode
                    }
                    odr.Close();

                    // The four lists grow together, so index i in each describes the same
                    // ImageForMPTLC row.
                    result.Enqueue(buttonIDs);
                    result.Enqueue(sizes);
                    result.Enqueue(positions);
                    result.Enqueue(workModes);
                }
                else if (Type == 2)
                {
                    strSql = "select * from WorkMode where ID>=1 and ID<=14 order by ID";
                    OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, OledbHelper.DbConnString, null);
                    var ids = new List<string>();
                    var names = new List<string>();

                    while (odr.Read())
                    {
                        ids.Add(odr.GetValue(0).ToString());  //ID
                        names.Add(odr.GetValue(1).ToString()); //Name
                    }
                    odr.Close();

                    result.Enqueue(ids);
                    result.Enqueue(names);
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Finds the images for a show mode and a work mode given by name. It joins ImagePosition
        /// to ImageShowMode and WorkMode on their IDs and orders by the Index column. ImgStr is set
        /// only when ImagePic holds a non-empty value; otherwise it keeps PicInfo's default. One
        /// bad numeric value discards the whole list and returns it empty.
        /// </summary>
        public static List<PicInfo> ShowButtonStatusList(string modeStr,string buttonModeStr)
        {
            List<PicInfo> result = new List<PicInfo>();
            try
            {
                string strSql = "select ImagePosition.ImageName,ImagePosition.Width,ImagePosition.Height,ImagePosition.ImageIndex,ImagePosition.ImagePic,ImagePosition.Index from ImagePosition,ImageShowMode,WorkMode " +
                    "where ImageShowMode.ID=ImagePosition.ShowMode and WorkMode.ID=ImagePosition.WorkMode and ImageShowMode.Name=@ShowMode and WorkMode.Name=@WorkMode order by ImagePosition.Index";
                var paramList = new List<OleDbParameter>();
                OleDbParameter parm1 = new OleDbParameter("@ShowMode", modeStr);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@WorkMode", buttonModeStr);
                paramList.Add(parm1);
                // OleDb passes @ShowMode and then @WorkMode by position, matching their order in
                // the WHERE clause.
                OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, paramList.ToArray());
                while (odr.Read())
                {
                    PicInfo p = new PicInfo();
                    p.ButtonStatus = odr.GetValue(0).ToString();
                    p.Width = Convert.ToInt32(odr.GetValue(1).ToString());
                    p.Height = Convert.ToInt32(odr.GetValue(2).ToString());
                    p.ImagPosition = Convert.ToInt32(odr.GetValue(3).ToString());
                    if (odr.GetValue(4) != null && odr.GetValue(4).ToString() != "")
                        p.ImgStr = odr.GetValue(4).ToString();
                    p.ImageID = Convert.ToInt32(odr.GetValue(5).ToString());
                    result.Add(p);
                }
                odr.Close();
            }
            catch
            {
                result = new List<PicInfo>();
            }
            return result;
        }

        /// <summary>
        /// Same as ShowButtonStatusList but reads ImagePositionForMPT, and also reads each row's
        /// ShowMode and WorkMode IDs so that some pictures can be marked.
        /// </summary>
        public static List<PicInfo> ShowButtonStatusListForMPT(string modeStr, string buttonModeStr)
        {
            List<PicInfo> result = new List<PicInfo>();
            try
            {
                string strSql = "select ImagePositionForMPT.ImageName,ImagePositionForMPT.Width,ImagePositionForMPT.Height,ImagePositionForMPT.ImageIndex,ImagePositionForMPT.ImagePic,ImagePositionForMPT.Index,ImagePositionForMPT.ShowMode,ImagePositionForMPT.WorkMode from ImagePositionForMPT,ImageShowMode,WorkMode " +
                    "where ImageShowMode.ID=ImagePositionForMPT.ShowMode and WorkMode.ID=ImagePositionForMPT.WorkMode and ImageShowMode.Name=@ShowMode and WorkMode.Name=@WorkMode order by ImagePositionForMPT.Index";
                var paramList = new List<OleDbParameter>();
                OleDbParameter parm1 = new OleDbParameter("@ShowMode", modeStr);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@WorkMode", buttonModeStr);
                paramList.Add(parm1);
                OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, paramList.ToArray());
                while (odr.Read())
                {
                    PicInfo p = new PicInfo();
                    int showMode = Convert.ToInt32(odr.GetValue(6));
                    int workMode = Convert.ToInt32(odr.GetValue(7));
                    // Marks the picture as Type 1 when the show mode is 26 to 32 (the range
                    // ShowDeviceModeList offers for type 8) and the work mode is 34 to 40. For
                    // example, show mode 28 with work mode 35 is marked, while show mode 28 with
                    // work mode 20 is not.
                    if (26 <= showMode && showMode <= 32 && 34 <= workMode && workMode <= 40)
                    {
                        p.Type = 1;
                    }
                    p.ButtonStatus = odr.GetValue(0).ToString();
                    p.Width = Convert.ToInt32(odr.GetValue(1).ToString());
                    p.Height = Convert.ToInt32(odr.GetValue(2).ToString());
                    p.ImagPosition = Convert.ToInt32(odr.GetValue(3).ToString());
                    if (odr.GetValue(4) != null && odr.GetValue(4).ToString() != "")
                        p.ImgStr = odr.GetValue(4).ToString();
                    p.ImageID = Convert.ToInt32(odr.GetValue(5).ToString());
                    result.Add(p);
                }
                odr.Close();
            }
            catch
            {
                result = new List<PicInfo>();
            }
            return result;
        }

        /// <summary>
        /// Same query as the MPT variant, but returns the ImagePic2 column and leaves Type unset.
        /// </summary>
        public static List<PicInfo> ShowButtonStatusListForMPT2(string modeStr, string buttonModeStr)
        {
            List<PicInfo> result = new List<PicInfo>();
            try
            {
                string strSql = "select ImagePositionForMPT.ImageName,ImagePositionForMPT.Width,ImagePositionForMPT.Height,ImagePositionForMPT.ImageIndex,ImagePositionForMPT.ImagePic2,ImagePositionForMPT.Index from ImagePositionForMPT,ImageShowMode,WorkMode " +
                    "where ImageShowMode.ID=ImagePositionForMPT.ShowMode and WorkMode.ID=ImagePositionForMPT.WorkMode and ImageShowMode.Name=@ShowMode and WorkMode.Name=@WorkMode order by ImagePositionForMPT.Index";
                var paramList = new List<OleDbParameter>();
                OleDbParameter parm1 = new OleDbParameter("@ShowMode", modeStr);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@WorkMode", buttonModeStr);
                paramList.Add(parm1);
                OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, paramList.ToArray());
                while (odr.Read())
                {
                    PicInfo p = new PicInfo();
                    p.ButtonStatus = odr.GetValue(0).ToString();
                    p.Width = Convert.ToInt32(odr.GetValue(1).ToString());
                    p.Height = Convert.ToInt32(odr.GetValue(2).ToString());
                    p.ImagPosition = Convert.ToInt32(odr.GetValue(3).ToString());
                    if (odr.GetValue(4) != null && odr.GetValue(4).ToString() != "")
                        p.ImgStr = odr.GetValue(4).ToString();
                    p.ImageID = Convert.ToInt32(odr.GetValue(5).ToString());
                    result.Add(p);
                }
                odr.Close();
            }
            catch
            {
                result = new List<PicInfo>();
            }
            return result;
        }

        /// <summary>
        /// Third image set: reads Width2, Height2 and ImagePic3 instead of Width, Height and
        /// ImagePic.
        /// </summary>
        public static List<PicInfo> ShowButtonStatusListForMPT3(string modeStr, string buttonModeStr)
        {
            List<PicInfo> result = new List<PicInfo>();
            try
            {
                string strSql = "select ImagePositionForMPT.ImageName,ImagePositionForMPT.Width2,ImagePositionForMPT.Height2,ImagePositionForMPT.ImageIndex,ImagePositionForMPT.ImagePic3,ImagePositionForMPT.Index from ImagePositionForMPT,ImageShowMode,WorkMode " +
                    "where ImageShowMode.ID=ImagePositionForMPT.ShowMode and WorkMode.ID=ImagePositionForMPT.WorkMode and ImageShowMode.Name=@ShowMode and WorkMode.Name=@WorkMode order by ImagePositionForMPT.Index";
                var paramList = new List<OleDbParameter>();
                OleDbParameter parm1 = new OleDbParameter("@ShowMode", modeStr);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@WorkMode", buttonModeStr);
                paramList.Add(parm1);
                OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, paramList.ToArray());
                while (odr.Read())
                {
                    PicInfo p = new PicInfo();
                    p.ButtonStatus = odr.GetValue(0).ToString();
                    string strWidth = odr.GetValue(1).ToString();
                    string strHeight = odr.GetValue(2).ToString();
                    // Blank sizes become "0" so that Convert.ToInt32 doesn't throw and empty the
                    // whole list; a Width2 of "" or "  " gives Width 0.
                    if (strWidth == null || strWidth.Trim() == "")
                        strWidth = "0";
                    if (strHeight == null || strHeight.Trim() == "")
                        strHeight = "0";
                    p.Width = Convert.ToInt32(strWidth);
                    p.Height = Convert.ToInt32(strHeight);
                    p.ImagPosition = Convert.ToInt32(odr.GetValue(3).ToString());
                    if (odr.GetValue(4) != null && odr.GetValue(4).ToString() != "")
                        p.ImgStr = odr.GetValue(4).ToString();
                    p.ImageID = Convert.ToInt32(odr.GetValue(5).ToString());
                    result.Add(p);
                }
                odr.Close();
            }
            catch
            {
                result = new List<PicInfo>();
            }
            return result;
        }

        /// <summary>
        /// Loads ImageForMPTLC rows for one type and work mode, ordered by ImageIndex, and decodes
        /// each ImagePic blob into an Image. A null or non-byte blob fails the cast, which empties
        /// the whole result.
        /// </summary>
        public static List<PicInfo> ShowButtonStatusListForMPLC(int WorkMode, int Type)
        {
            List<PicInfo> result = new List<PicInfo>();
            try
            {
                string strSql = "select ImagePosition,ImageName,Width,Height,ImagePic,ImageIndex from ImageForMPTLC where Type=@Type and WorkMode=@WorkMode order by ImageIndex";
                var paramList = new List<OleDbParameter>();
                OleDbParameter parm1 = new OleDbParameter("@Type", Type);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@WorkMode", WorkMode);
                paramList.Add(parm1);

                OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, paramList.ToArray());
                while (odr.Read())
                {
                    PicInfo p = new PicInfo();
                    p.ImagPosition = Convert.ToInt32(odr.GetValue(0).ToString());
                    p.Remark = odr.GetValue(1).ToString();
                    p.Width = Convert.ToInt32(odr.GetValue(2).ToString());
                    p.Height = Convert.ToInt32(odr.GetValue(3).ToString());
                    // The MemoryStream stays open after FromStream returns. GDI+ requires the
                    // source stream to remain open for the life of the Image, so disposing it here
                    // would break later use of p.Img.
                    byte[] image = (byte[])odr[4];
                    System.IO.MemoryStream imageStream = new System.IO.MemoryStream(image);
                    p.Img = System.Drawing.Image.FromStream(imageStream);
                    p.ImageID = Convert.ToInt32(odr.GetValue(5).ToString());
                    result.Add(p);
                }
                odr.Close();
            }
            catch
            {
                result = new List<PicInfo>();
            }
            return result;
        }

        /// <summary>
        /// Per-device overload: filters ImageListForMPTLC by work mode, show mode, type, button ID
        /// and DIndex. Its select list runs in a different order from the other overload (name
        /// first, position last), so the column indexes below differ too.
        /// </summary>
        public static List<PicInfo> ShowButtonStatusListForMPLC(int WorkMode, int ShowMode, int Type, int ButtonID, int DIndex)
        {
            List<PicInfo> result = new List<PicInfo>();
            try
            {
                string strSql = "select ImageName,Width,Height,ImagePic,ImageIndex,ImagePosition from ImageListForMPTLC where WorkMode=@WorkMode and ShowMode=@ShowMode and Type=@Type and ButtonID=@ButtonID and DIndex=@DIndex order by ImageIndex";
                var paramList = new List<OleDbParameter>();
                OleDbParameter parm1 = new OleDbParameter("@WorkMode", WorkMode);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@ShowMode", ShowMode);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@Type", Type);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@ButtonID", ButtonID);
                paramList.Add(parm1);
                parm1 = new OleDbParameter("@DIndex", DIndex);
                paramList.Add(parm1);

                OleDbDataReader odr = OledbHelper.ExecuteReader(strSql, paramList.ToArray());
                // The reader is closed on both paths; a null reader leaves the result empty.
                if (odr != null && odr.HasRows)
                {
                    while (odr.Read())
                    {
                        PicInfo p = new PicInfo();
                        p.Remark = odr.GetValue(0).ToString();
                        p.Width = Convert.ToInt32(odr.GetValue(1).ToString());
                        p.Height = Convert.ToInt32(odr.GetValue(2).ToString());
                        byte[] image = (byte[])odr[3];
                        System.IO.MemoryStream imageStream = new System.IO.MemoryStream(image);
                        p.Img = System.Drawing.Image.FromStream(imageStream);
                        p.ImageID = Convert.ToInt32(odr.GetValue(4).ToString());
                        p.ImagPosition = Convert.ToInt32(odr.GetValue(5).ToString());
                        result.Add(p);
                    }
                    odr.Close();
                }
                else if (odr != null)
                    odr.Close();
            }
            catch
            {
                result = new List<PicInfo>();
            }
            return result;
        }

        /// <summary>
        /// Builds one byte array by appending, for each picture in order, the bytes that
        /// ImageConvert.ImageToByte makes from the target position, image and size. Types 7, 10 and
        /// 11 pass 2 as the last argument, and every other type except 8 passes 1. Type 8 adds
        /// nothing, so it returns an empty array.
        /// </summary>
        public static byte[] GetDataForPicList(int intType, params PicInfo[] picInfos)
        {
            List<byte> allData = new List<byte>();
            
            if (intType == 7 || intType == 10 || intType == 11)
            {
                foreach (PicInfo p in picInfos)
                {
                    // Mode 20 pictures are placed by page and button; every other mode keeps its
                    // own ImagPosition.
                    if (p.Mode == 20)
                    {
                        int targetPosition = 0;
                        if (p.SingleorCombin == 0)
                        {
                            if (p.DeviceType == 11)
                            {
                                // DeviceType 11 places three buttons per page: position 3, page 1,
                                // button 2 gives 3 + (1*3+2)*100 = 503. For button IDs above 2, 3
                                // is subtracted from the page and 8 is added: position 3, page 4,
                                // button 3 gives 3 + 8 + ((4-3)*3+3)*100 = 611.
                                if (p.ButtonID <= 2)
                                    targetPosition = p.ImagPosition + ((p.PageID * 3 + p.ButtonID) * 100) ;
                                else
                                    targetPosition = p.ImagPosition + 8 + (((p.PageID - 3) * 3 + p.ButtonID) * 100) ;
                            }
                            else
                            {
                                // Other device types place two buttons per page and add 8 for
                                // LeftorRight 1: position 2, page 1, button 0, side 1 gives 2 +
                                // (1*2+0)*100 + 8 = 210.
                                targetPosition = p.ImagPosition + ((p.PageID * 2 + p.ButtonID) * 100) + p.LeftorRight * 8;
                            }

                        }
                        else if (p.SingleorCombin == 1)
                        {

                            // Combined images take no side offset. For example, position 2, page
                            // 1, button 1 gives 302. When SingleorCombin is neither 0 nor 1,
                            // targetPosition stays 0.
                            targetPosition = p.ImagPosition + ((p.PageID * 2 + p.ButtonID) * 100);
                        }
                        allData.AddRange(KnxCommunication.ImageConvert.ImageToByte(targetPosition, p.Img, p.Width, p.Height, 2));
                    }
                    else
                    {
                        allData.AddRange(KnxCommunication.ImageConvert.ImageToByte(p.ImagPosition, p.Img, p.Width, p.Height, 2));
                    }
                }
            }
            else if (intType != 8)
            {
                foreach (PicInfo p in picInfos)
                {
                    // Mode 1 offsets by button alone: position 5 with button 2 gives 5 + 2*100 =
                    // 205.
                    if (p.Mode == 1)
                    {
                        allData.AddRange(KnxCommunication.ImageConvert.ImageToByte(p.ImagPosition + (p.ButtonID)*100, p.Img, p.Width, p.Height,1));
                    }
                    else
                    {
                        allData.AddRange(KnxCommunication.ImageConvert.ImageToByte(p.ImagPosition, p.Img, p.Width, p.Height, 1)); 
                    }
                }
            }

            return allData.ToArray();
        }

        /// <summary>
        /// Inserts one BagFileList row per picture under the given index. Exceptions are swallowed,
        /// so rows inserted before a failure remain. The twelve parameters are added in the same
        /// order as the column list, as OleDb's positional binding requires.
        /// </summary>
        public static void BagPictureToDatabase(int index, params PicInfo[] picInfos)
        {
            try
            {
                foreach (PicInfo p in picInfos)
                {
                    string strSql = "insert into BagFileList([Index],[Mode],[ButtonMode],[ButtonID],[ImageIndex],[ImagePic],[Remark],[Width],[Height],[ButtonModeStr],[ButtonIDStr],[DeviceType]) " +
                   "values(@Index,@Mode,@ButtonMode,@ButtonID,@ImageIndex,@ImagePic,@Remark,@Width,@Height,@ButtonModeStr,@ButtonIDStr,@DeviceType)";
                    var paramList = new List<OleDbParameter>();
                    OleDbParameter parm1 = new OleDbParameter("@Index", index);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@Mode", p.Mode);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@ButtonMode", p.ButtonMode);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@ButtonID", p.ButtonID);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@ImageIndex", p.ImagPosition);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@ImagePic", p.ImgStr);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@Remark", p.Remark);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@Width", p.Width);
                    paramList.Add(parm1);
                    parm1 = new OleDbParameter("@Height", p.Height);
                    paramList.Add(parm1);
                    // Mode 20 packs its page, button and side strings, and its button mode and
                    // single/combined strings, into the two text columns with '/' separators; page
                    // "1", button "2" and side "0" give ButtonIDStr "1/2/0".
                    // ShowBagFileForDatabase splits them back in the same order, so both places
                    // must change together.
                    if (p.Mode == 20)
                    {
                        string strtemp_ButtonID = p.PageIDStr + "/" + p.ButtonIDStr + "/" + p.LeftorRightStr;
                        string strtemp_ButtonMode = p.ButtonModeStr + "/" + p.SingleorCombinStr;
                        parm1 = new OleDbParameter("@ButtonModeStr", strtemp_ButtonMode); paramList.Add(parm1);
                        parm1 = new OleDbParameter("@ButtonIDStr", strtemp_ButtonID); paramList.Add(parm1);
                    }
                    else
                    {
                        parm1 = new OleDbParameter("@ButtonModeStr", p.ButtonModeStr);
                        paramList.Add(parm1);
                        parm1 = new OleDbParameter("@ButtonIDStr", p.ButtonIDStr);
                        paramList.Add(parm1);
                    }
                    parm1 = new OleDbParameter("@DeviceType", p.DeviceType);
                    paramList.Add(parm1);

                    OledbHelper.ExecuteNonQuery(strSql, paramList.ToArray());
                }
            }
            catch
            {
            }
        }

         /// <summary>
        /// 根据地址返回设备类型
        /// </summary>
        /// <param name="address">设备地址</param>
        /// <returns></returns>
        public static int GetDeviceTypeForAddress(string address)
        {
            string strSql = "select DeviceType from DeviceList where Address=@Address";
            OleDbParameter parm1 = new OleDbParameter("@Address", address);
            // Convert.ToInt32 returns 0 for a null scalar, unlike the unboxing cast in
            // GetDeviceTypeByAddress. A DBNull value or non-numeric text still throws to the
            // caller.
            return Convert.ToInt32(OledbHelper.ExecuteScalar(strSql, parm1));
        }

        /// <summary>
        /// Writes the pictures to an INI file: Default/Count holds how many there are, and sections
        /// "1", "2" and so on hold one picture each. Only Mode, ButtonMode, ButtonID, ImageIndex,
        /// Image, Width, Height and Remark are saved, and these are the keys ShowBagFile reads
        /// back. Errors are swallowed.
        /// </summary>
        public static void BagPictureToIni(string fileName, params PicInfo[] picInfos)
        {
            try
            {
                IniReaderWriter iniRw = new IniReaderWriter(fileName);
                iniRw.WriteValue("Default", "Count", picInfos.Length.ToString());
                // Sections start at 1 to match the loop in ShowBagFile.
                int index = 1;
                foreach (PicInfo p in picInfos)
                {
                    iniRw.WriteValue(index.ToString(), "Mode", p.Mode.ToString());
                    iniRw.WriteValue(index.ToString(), "ButtonMode", p.ButtonMode.ToString());
                    iniRw.WriteValue(index.ToString(), "ButtonID", p.ButtonID.ToString());
                    iniRw.WriteValue(index.ToString(), "ImageIndex", p.ImagPosition.ToString());
                    iniRw.WriteValue(index.ToString(), "Image", p.ImgStr);
                    iniRw.WriteValue(index.ToString(), "Width", p.Width.ToString());
                    iniRw.WriteValue(index.ToString(), "Height", p.Height.ToString());
                    iniRw.WriteValue(index.ToString(), "Remark", p.Remark);
                    index++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads pictures back from an INI file in the layout BagPictureToIni writes. readResult is
        /// 0 on success and 1 if anything throws, such as a missing or non-numeric value. In that
        /// case the list still holds the pictures parsed before the failure: with Count 3 and a bad
        /// Width in section 2, one picture is returned with readResult 1.
        /// </summary>
        public static List<PicInfo> ShowBagFile(string fileName, out int readResult)
        {
            int result = 0;
            List<PicInfo> Pics = new List<PicInfo>();
            try
            {
                IniReaderWriter iniRw = new IniReaderWriter(fileName);
                // Count decides how many numbered sections are read; any sections beyond it are
                // ignored.
                int count = int.Parse(iniRw.ReadValue("Default", "Count"));
                for (int index = 1; index <= count; index++)
                {
                    PicInfo pic = new PicInfo();
                    pic.Mode = int.Parse(iniRw.ReadValue(index.ToString(), "Mode"));
                    pic.ButtonMode = int.Parse(iniRw.ReadValue(index.ToString(), "ButtonMode"));
                    pic.ButtonID = int.Parse(iniRw.ReadValue(index.ToString(), "ButtonID"));
                    pic.ImagPosition = int.Parse(iniRw.ReadValue(index.ToString(), "ImageIndex"));
                    pic.ImgStr = iniRw.ReadValue(index.ToString(), "Image");
                    pic.Remark = iniRw.ReadValue(index.ToString(), "Remark");
                    pic.Width = int.Parse(iniRw.ReadValue(index.ToString(), "Width"));
                    pic.Height = int.Parse(iniRw.ReadValue(index.ToString(), "Height"));
                    Pics.Add(pic);
                }
            }
            catch
            {
                result = 1;
            }
            readResult = result;
            return Pics;
        }

        /// <summary>
        /// Loads a stored bag for a device index. With isinport set it reads BagFileList rows
        /// directly. Otherwise it joins them to a position table, so that the name, size and mode
        /// come from ImagePosition (types 0 and 3) or ImagePositionForMPT (types 5, 7, 8, 10 and
        /// 11); any other type returns an empty list. Any exception discards every row read so far
        /// and returns an empty list.
        /// </summary>
        public static List<PicInfo> ShowBagFileForDatabase(int index,int type,bool isinport)
        {
            List<PicInfo> Pics = new List<PicInfo>();
            try
            {
                string strSql;
                OleDbParameter parm1;
                OleDbDataReader odr;

                // The import path takes Width, Height and Mode from BagFileList itself instead of
                // from a position table.
                if (isinport)
                {
                    strSql = "select [ImageIndex],[ButtonID],[ButtonMode],[ImagePic],[Remark],[Width],[Height],[Mode] from BagFileList where [Index]=@Index";
                    parm1 = new OleDbParameter("@Index", index);
                    odr = OledbHelper.ExecuteReader(strSql, parm1);
                    while (odr.Read())
                    {
                        PicInfo pic = new PicInfo();
                        pic.ButtonID = Convert.ToInt32(odr.GetValue(1));
                        pic.ImagPosition = Convert.ToInt32(odr.GetValue(0));
                        pic.ButtonMode = Convert.ToInt32(odr.GetValue(2));
                        pic.ImgStr = odr.GetValue(3).ToString();
                        pic.Remark= odr.GetValue(4).ToString();
                        pic.Width=Convert.ToInt32(odr.GetValue(5));
                        pic.Height=Convert.ToInt32(odr.GetValue(6));
                        pic.Mode = Convert.ToInt32(odr.GetValue(7));
                        if (type == 7 || type == 10 || type == 11)
                        {
                            // For types 7, 10 and 11 the status is the second '_'-separated part
                            // of Remark, so "a_b_c" gives "b". A Remark without '_' throws and
                            // empties the result.
                            pic.ButtonStatus = pic.Remark.Split('_')[1].ToString();
                        }
                        Pics.Add(pic);
                    }
                    odr.Close();
                }
                else
                {
                    if (type == 0 || type == 3)
                    {
                        // Rows join only where show mode, work mode and image index all match, so
                        // bag rows with no matching position are dropped.
                        strSql = "select ImagePosition.ShowMode,ImagePosition.WorkMode,BagFileList.ButtonID,ImagePosition.ImageName,ImagePosition.Width,ImagePosition.Height,ImagePosition.ImageIndex,BagFileList.ImagePic,BagFileList.Remark from ImagePosition,BagFileList where ImagePosition.ShowMode=BagFileList.Mode and ImagePosition.WorkMode=BagFileList.ButtonMode and ImagePosition.ImageIndex=BagFileList.ImageIndex and BagFileList.Index=@Index";
                        parm1 = new OleDbParameter("@Index", index);
                        odr = OledbHelper.ExecuteReader(strSql, parm1);
                        while (odr.Read())
                        {
                            PicInfo pic = new PicInfo();
                            pic.Mode = Convert.ToInt32(odr.GetValue(0));
                            pic.ButtonMode = Convert.ToInt32(odr.GetValue(1));
                            pic.ButtonID = Convert.ToInt32(odr.GetValue(2));
                            pic.ButtonStatus = odr.GetValue(3).ToString();
                            pic.Width = Convert.ToInt32(odr.GetValue(4));
                            pic.Height = Convert.ToInt32(odr.GetValue(5));
                            pic.ImagPosition = Convert.ToInt32(odr.GetValue(6));
                            pic.ImgStr = odr.GetValue(7).ToString();
                            pic.Remark = odr.GetValue(8).ToString();
                            Pics.Add(pic);
                        }
                        odr.Close();
                    }
                    else if (type == 5)
                    {
                        strSql = "select ImagePositionForMPT.ShowMode,ImagePositionForMPT.WorkMode,BagFileList.ButtonID,ImagePositionForMPT.ImageName,ImagePositionForMPT.Width,ImagePositionForMPT.Height,ImagePositionForMPT.ImageIndex,BagFileList.ImagePic,BagFileList.Remark from ImagePositionForMPT,BagFileList where ImagePositionForMPT.ShowMode=BagFileList.Mode and ImagePositionForMPT.WorkMode=BagFileList.ButtonMode and ImagePositionForMPT.ImageIndex=BagFileList.ImageIndex and BagFileList.Index=@Index";
                        parm1 = new OleDbParameter("@Index", index);
                        odr = OledbHelper.ExecuteReader(strSql, parm1);
                        while (odr.Read())
                        {
                            PicInfo pic = new PicInfo();
                            pic.Mode = Convert.ToInt32(odr.GetValue(0));
                            pic.ButtonMode = Convert.ToInt32(odr.GetValue(1));
                            pic.ButtonID = Convert.ToInt32(odr.GetValue(2));
                            pic.ButtonStatus = odr.GetValue(3).ToString();
                            pic.Width = Convert.ToInt32(odr.GetValue(4));
                            pic.Height = Convert.ToInt32(odr.GetValue(5));
                            pic.ImagPosition = Convert.ToInt32(odr.GetValue(6));
                            pic.ImgStr = odr.GetValue(7).ToString();
                            pic.Remark = odr.GetValue(8).ToString();
                            Pics.Add(pic);
                        }
                        odr.Close();
                    }
                    else if (type == 7 || type == 8 || type == 10)
                    {
                        // This join also requires Width and Height to match, so a bag image stored
                        // at a size the position table doesn't list is dropped.
                        strSql = "select ImagePositionForMPT.ShowMode,ImagePositionForMPT.WorkMode,BagFileList.ButtonID,ImagePositionForMPT.ImageName,ImagePositionForMPT.Width,ImagePositionForMPT.Height,ImagePositionForMPT.ImageIndex,BagFileList.ImagePic,BagFileList.Remark,BagFileList.ButtonModeStr,BagFileList.ButtonIDStr,BagFileList.DeviceType from ImagePositionForMPT,BagFileList where ImagePositionForMPT.ShowMode=BagFileList.Mode and ImagePositionForMPT.WorkMode=BagFileList.ButtonMode and ImagePositionForMPT.ImageIndex=BagFileList.ImageIndex and ImagePositionForMPT.Width=BagFileList.Width and ImagePositionForMPT.Height = BagFileList.Height and BagFileList.Index=@Index";
                        parm1 = new OleDbParameter("@Index", index);
                        odr = OledbHelper.ExecuteReader(strSql, parm1);
                        while (odr.Read())
                        {
                            PicInfo pic = new PicInfo();
                            // Type 8 bags are marked Type 1, the same mark that
                            // ShowButtonStatusListForMPT gives to show modes 26 to 32.
                            if (type == 8)
                            {
                                pic.Type = 1;
                            }
                            pic.Mode = Convert.ToInt32(odr.GetValue(0));
                            pic.ButtonMode = Convert.ToInt32(odr.GetValue(1));
                            pic.ButtonID = Convert.ToInt32(odr.GetValue(2));
                            pic.ButtonStatus = odr.GetValue(3).ToString();
                            pic.Width = Convert.ToInt32(odr.GetValue(4));
                            pic.Height = Convert.ToInt32(odr.GetValue(5));
                            pic.ImagPosition = Convert.ToInt32(odr.GetValue(6));
                            pic.ImgStr = odr.GetValue(7).ToString();
                            pic.Remark = odr.GetValue(8).ToString();
                            // DeviceType is set only when the column holds non-blank text. It is
                            // parsed as unsigned, so a negative value throws and empties the list.
                            if (odr.GetValue(11) != null && odr.GetValue(11).ToString().Trim() != "")
                                pic.DeviceType = Convert.ToUInt32(odr.GetValue(11).ToString());
                            // Reverses the '/' packing that BagPictureToDatabase does for mode 20:
                            // "1/2/0" gives page "1", button "2" and side "0", and the mode text
                            // gives the button mode and then the single/combined value. A string
                            // with fewer parts throws and empties the list.
                            if (pic.Mode == 20)
                            {
                                string strButtonMode = odr.GetValue(9).ToString();
                                string strButtonID = odr.GetValue(10).ToString();
                                pic.PageIDStr = strButtonID.Split('/')[0].ToString();
                                pic.ButtonIDStr = strButtonID.Split('/')[1].ToString();
                                pic.LeftorRightStr = strButtonID.Split('/')[2].ToString();
                                pic.ButtonModeStr = strButtonMode.Split('/')[0].ToString();
                                pic.SingleorCombinStr = strButtonMode.Split('/')[1].ToString();
                            }
                            Pics.Add(pic);
                        }
                        odr.Close();
                    }
                    else if (type == 11)
                    {
                        // Type 11 uses the second size columns, Width2 and Height2, both in the
                        // join condition and in the values read.
                        strSql = "select ImagePositionForMPT.ShowMode,ImagePositionForMPT.WorkMode,BagFileList.ButtonID,ImagePositionForMPT.ImageName,ImagePositionForMPT.Width2,ImagePositionForMPT.Height2,ImagePositionForMPT.ImageIndex,BagFileList.ImagePic,BagFileList.Remark,BagFileList.ButtonModeStr,BagFileList.ButtonIDStr,BagFileList.DeviceType from ImagePositionForMPT,BagFileList where ImagePositionForMPT.ShowMode=BagFileList.Mode and ImagePositionForMPT.WorkMode=BagFileList.ButtonMode and ImagePositionForMPT.ImageIndex=BagFileList.ImageIndex and ImagePositionForMPT.Width2=BagFileList.Width and ImagePositionForMPT.Height2 = BagFileList.Height and BagFileList.Index=@Index";
                        parm1 = new OleDbParameter("@Index", index);
                        odr = OledbHelper.ExecuteReader(strSql, parm1);
                        while (odr.Read())
                        {
                            PicInfo pic = new PicInfo();
                            if (type == 8)
                            {
                                pic.Type = 1;
                            }
                            pic.Mode = Convert.ToInt32(odr.GetValue(0));
                            pic.ButtonMode = Convert.ToInt32(odr.GetValue(1));
                            pic.ButtonID = Convert.ToInt32(odr.GetValue(2));
                            pic.ButtonStatus = odr.GetValue(3).ToString();
                            pic.Width = Convert.ToInt32(odr.GetValue(4));
                            pic.Height = Convert.ToInt32(odr.GetValue(5));
                            pic.ImagPosition = Convert.ToInt32(odr.GetValue(6));
                            pic.ImgStr = odr.GetValue(7).ToString();
                            pic.Remark = odr.GetValue(8).ToString();
                            if (odr.GetValue(11) != null && odr.GetValue(11).ToString().Trim() != "")
                                pic.DeviceType = Convert.ToUInt32(odr.GetValue(11).ToString());
                            if (pic.Mode == 20)
                            {
                                string strButtonMode = odr.GetValue(9).ToString();
                                string strButtonID = odr.GetValue(10).ToString();
                                pic.PageIDStr = strButtonID.Split('/')[0].ToString();
                                pic.ButtonIDStr = strButtonID.Split('/')[1].ToString();
                                pic.LeftorRightStr = strButtonID.Split('/')[2].ToString();
                                pic.ButtonModeStr = strButtonMode.Split('/')[0].ToString();
                                pic.SingleorCombinStr = strButtonMode.Split('/')[1].ToString();
                            }
                            Pics.Add(pic);
                        }
                        odr.Close();
                    }
                }
                
            }
            catch
            {
                Pics = new List<PicInfo>();
            }
            return Pics;
        }

        /// <summary>
        /// Reads the device's StartAddress from DeviceType as hexadecimal text, so "1A" gives 26.
        /// Only DeviceType is joined, not DeviceType2 or DeviceType3. Any exception, such as a
        /// missing value or non-hex text, returns 0.
        /// </summary>
        public static int GetStartAddressForAddress(string address)
        {
            int result = 0;
            try
            {
                string strSql = "select DeviceType.StartAddress from DeviceType,DeviceList where DeviceType.ID=DeviceList.DeviceType and DeviceList.Address=@Address";
                OleDbParameter parm1 = new OleDbParameter("@Address", address);
                result = Convert.ToInt32(OledbHelper.ExecuteScalar(strSql, parm1).ToString(), 16);
            }
            catch
            {
                result = 0;
            }
            return result;
        }
    }
}
