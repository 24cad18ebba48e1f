/*
 * Starts the program: an optional first argument overrides the server URL in the shared SysConfig.
 * The login dialog must then return OK, or the program exits. After a successful login, the
 * member-selection form runs with SysConfig's Data.
 */
using System;
using System.Windows.Forms;

namespace CardMaking
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。第一个参数为会员服务器地址。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                SysConfig.GetInstance().Url = args[0];
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (FrmLogin FrmLogin = new FrmLogin())
            {
                if (FrmLogin.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Application.Run(new FrmCustSelect(SysConfig.GetInstance().Data));
        }
    }
}
