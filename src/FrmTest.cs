using System.Windows.Forms;

namespace EnviorEib3._5
{
    /// <summary>
    /// 测试窗口: 菜单项 Test 从不显示, 窗口无内容
    /// </summary>
    public class FrmTest : Form
    {
        public FrmTest()
        {
            Name = "FrmTest";
            Text = "Test";
        }
    }
}
