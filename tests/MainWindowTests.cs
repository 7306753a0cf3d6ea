using System.Linq;
using System.Windows.Forms;
using EnviorEib3._5;
using Xunit;

namespace EnviorEib3.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void Start_ShowsTheDevicesOfTheDatabase()
        {
            OledbHelper.ExecuteNonQuery("delete from DeviceList");
            DeviceInfo.Add("1.1.20", DeviceInfo.ReadDeviceType()[0], "hall");
            using (var main = new FrmMain())
            {
                main.Show();
                var grid = Ui.Get<DataGridView>(main, "dgvDeviceList");
                Assert.Equal(1, grid.RowCount);
                Assert.Equal("1.1.20", grid[1, 0].Value);
                Assert.Equal("hall", grid[3, 0].Value);
                Assert.Equal("1", Ui.Get<ToolStripItem>(main, "tslCountValue").Text);
            }
        }
    }
}
