/*
 * Deletes devices and their dependent rows by device type. Each bulk method first collects all
 * indexes for its type numbers through IndexesOf, then deletes the devices one at a time. Type 6
 * goes through DeviceInfo.DeleteMPTLC, and every other type goes through DeleteDevice.
 * DeleteDevice removes learned IR codes, the device's picture bag files and bag link, and finally
 * the DeviceList row.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace EnviorEib3._5
{
    /// <summary>
    /// 按设备类型删除设备及其附属数据. 与 DeviceInfo.Delete(0,1) (类型0) 一起覆盖全部设备类型:
    /// 红外 1、4; DALI 2、9; MPT 3、5; MPTLC 6; OLED 7、10、11; MPE 8.
    /// </summary>
    public class IrCodeClass
    {
        /// <summary>
        /// 删除一个设备及其图片包、学习的红外码, 返回是否删除了设备记录
        /// </summary>
        public static bool DeleteDevice(int index)
        {
            // Dependent rows go first. The BagFileList delete must come before the BagLink delete
            // because its subquery finds the files through BagLink IDs.
            OledbHelper.ExecuteNonQuery("delete from IRCodeList where DeviceIndex=@DeviceIndex", new OleDbParameter("@DeviceIndex", index));
            // BagLink.Address 存设备序号的文本, 与 DeviceInfo.Delete 相同
            OledbHelper.ExecuteNonQuery("delete from BagFileList where [Index] in (select ID from BagLink where BagType=1 and Address=@Address)", new OleDbParameter("@Address", index.ToString()));
            OledbHelper.ExecuteNonQuery("delete from BagLink where BagType=1 and Address=@Address", new OleDbParameter("@Address", index.ToString()));
            // The result reflects only the DeviceList delete. It is false when no such index
            // exists, even if dependent rows were removed.
            return OledbHelper.ExecuteNonQuery("delete from DeviceList where [Index]=@Index", new OleDbParameter("@Index", index)) > 0;
        }

        /// <summary>
        /// 删除一个DALI网关, 返回是否删除了记录
        /// </summary>
        public static bool DeleteDALIDevice(int index)
        {
            // DALI gateways share the general deletion path.
            return DeleteDevice(index);
        }

        /// <summary>
        /// 删除全部红外设备
        /// </summary>
        public static void DeleteALLIRDevice()
        {
            // IndexesOf closes its readers before returning, so no reader is open while these
            // deletes run.
            foreach (int index in IndexesOf(1, 4))
                DeleteDevice(index);
        }

        public static void DeleteALLDALIDevice()
        {
            foreach (int index in IndexesOf(2, 9))
                DeleteDALIDevice(index);
        }

        public static void DeleteALLMPT14Device()
        {
            foreach (int index in IndexesOf(3, 5))
                DeleteDevice(index);
        }

        public static void DeleteALLMPTLCDevice()
        {
            // MPTLC devices are removed through DeviceInfo.DeleteMPTLC rather than DeleteDevice.
            foreach (int index in IndexesOf(6))
                DeviceInfo.DeleteMPTLC(index);
        }

        public static void DeleteAllOLEDDevice()
        {
            foreach (int index in IndexesOf(7, 10, 11))
                DeleteDevice(index);
        }

        public static void DeleteALLMPEDevice()
        {
            foreach (int index in IndexesOf(8))
                DeleteDevice(index);
        }

        /// <summary>
        /// 指定类型的全部设备序号
        /// </summary>
        private static List<int> IndexesOf(params int[] types)
        {
            // Runs one query per type and appends the results in type order. A type with no
            // devices adds nothing, and a type passed twice yields its indexes twice.
            List<int> result = new List<int>();
            foreach (int type in types)
            {
                OleDbDataReader odr = OledbHelper.ExecuteReader("select [Index] from DeviceList where DeviceType=@DeviceType", new OleDbParameter("@DeviceType", type));
                while (odr.Read())
                    result.Add(Convert.ToInt32(odr.GetValue(0)));
                // Each reader is closed before the next type's query.
                odr.Close();
            }
            return result;
        }
    }
}
