/*
 * Exercises DeviceInfo's storage of devices and pictures in the database through OledbHelper. Each
 * test first empties DeviceList, so lookups and lists see only the rows it adds. The first test
 * covers adding, finding, listing and readdressing a device. The second covers deleting a device
 * together with its image rows and storing a picture at an image slot.
 */
using System;
using System.Drawing;
using System.Data.OleDb;
using EnviorEib3._5;
using Xunit;

namespace EnviorEib3.Tests
{
    /// <summary>
    /// DeviceInfo on the shipped schema, through the Jet SQL it writes.
    /// </summary>
    public class DatabaseTests
    {
        [Fact]
        public void AddExistsAndReadDeviceList()
        {
            OledbHelper.ExecuteNonQuery("delete from DeviceList");
            // The type name at position 1 of ReadDeviceType maps back to type ID 1 below, so list
            // position and type ID agree here.
            string ir = DeviceInfo.ReadDeviceType()[1];
            Assert.False(DeviceInfo.Exists("3.3.3"));
            int index = DeviceInfo.Add("3.3.3", ir, "kitchen");
            Assert.True(index > 0);
            Assert.True(DeviceInfo.Exists("3.3.3"));
            Assert.Equal(1, DeviceInfo.GetDevieTypeIDFromName(ir));
            // ReadDeviceList shows each device of the type as address(remark). No type 0 device
            // exists after the delete above, so that list is empty.
            Assert.Equal(new[] { "3.3.3(kitchen)" }, DeviceInfo.ReadDeviceList(1));
            Assert.Empty(DeviceInfo.ReadDeviceList(0));
            // An unknown type name gives -1 and stores nothing, as the Exists check after it
            // shows.
            Assert.Equal(-1, DeviceInfo.Add("3.3.4", "no such type", ""));
            Assert.False(DeviceInfo.Exists("3.3.4"));
            Assert.True(DeviceInfo.AlterDeviceAddress("3.3.5", index));
            // The row found under the new address has the index Add returned at position 0 and the
            // address at position 1.
            Assert.Equal(new[] { index.ToString(), "3.3.5" }, new[] { DeviceInfo.GetDeviceInfobyAddress("3.3.5")[0], DeviceInfo.GetDeviceInfobyAddress("3.3.5")[1] });
        }

        [Fact]
        public void JetStatements_DeleteStarAndBareNamesAsParameters()
        {
            // DeleteMPTLC writes "delete * from"; AlterPicAddress names ShowModeIndex and
            // WorkModeIndex bare, which Jet asks values for in the order they stand.
            OledbHelper.ExecuteNonQuery("delete from DeviceList");
            int index = DeviceInfo.Add("4.4.4", DeviceInfo.ReadDeviceType()[6], "");
            OledbHelper.ExecuteNonQuery("insert into ImageListForMPTLC(DeviceIndex) values(@DeviceIndex)", new OleDbParameter("@DeviceIndex", index));
            Assert.True(DeviceInfo.DeleteMPTLC(index));
            Assert.False(DeviceInfo.Exists("4.4.4"));
            Assert.Null(OledbHelper.ExecuteScalar("select * from ImageListForMPTLC where DeviceIndex=@DeviceIndex", new OleDbParameter("@DeviceIndex", index)));

            OledbHelper.ExecuteNonQuery("insert into ImagePosition(ShowMode,WorkMode,ImageIndex) values(7,8,1)");
            int slot = (int)OledbHelper.ExecuteScalar("select [Index] from ImagePosition where ShowMode=7 and WorkMode=8");
            // A picture made in memory is stored too.
            var pic = new PicInfo { Img = new Bitmap(4, 2) };
            Assert.NotEqual("", pic.ImgStr);
            DeviceInfo.AlterPicAddress(8, 7, slot, pic);
            Assert.Equal(pic.ImgStr, OledbHelper.ExecuteScalar("select ImagePic from ImagePosition where [Index]=@Index", new OleDbParameter("@Index", slot)));
            // A second call with the two mode numbers the other way round and an empty PicInfo
            // leaves the stored picture as it was.
            DeviceInfo.AlterPicAddress(7, 8, slot, new PicInfo());
            Assert.Equal(pic.ImgStr, OledbHelper.ExecuteScalar("select ImagePic from ImagePosition where [Index]=@Index", new OleDbParameter("@Index", slot)));
            // Removes the image row, so the next run's ShowMode 7, WorkMode 8 lookup starts with
            // none.
            OledbHelper.ExecuteNonQuery("delete from ImagePosition where ShowMode=7 and WorkMode=8");
        }
    }
}
