// Stand-in for the YFBSDiff diff tool (an outside program): it only says that it is a stand-in.
using System.Windows.Forms;

namespace YFBSDiff
{
    static class Program
    {
        static void Main()
        {
            MessageBox.Show("这是差分工具 YFBSDiff 的替身程序，不能生成差分升级文件。", "YFBSDiff", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
