/*
 * Posts username, password, codeType 1 and a fresh GUID as uuid to "/auth/login" on the configured
 * Url. A reply with code "0" stores its data in the SysConfig singleton. The click handler then
 * sets DialogResult to OK, which closes the form when it is shown modally. Empty input, no reply
 * and server errors each show a message and leave the form open.
 */
using CardMaking.Entity;
using System;
using System.Windows.Forms;

namespace CardMaking
{
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 登录,成功时保存登录信息到SysConfig
        /// </summary>
        /// <returns>服务器的应答,连不上服务器为null</returns>
        public ReturnLogin Login(string username, string password)
        {
            LoginMaster login = new LoginMaster
            {
                username = username,
                password = password,
                codeType = 1,
                uuid = Guid.NewGuid().ToString()
            };
            string jsonStr = new JsonFile<LoginMaster>().GetJsonString(login);
            string json = ApiHelp.httpPost(SysConfig.GetInstance().Url + "/auth/login", jsonStr, "", "", 0, "", "");
            ReturnLogin returnLogin = new JsonFile<ReturnLogin>().GetInstanceByStr(json);
            // SysConfig.Data changes only on success, so a failed attempt keeps any earlier login
            // data.
            if (returnLogin != null && returnLogin.code == "0")
            {
                SysConfig.GetInstance().Data = returnLogin.data;
            }
            // Null means the response could not be parsed, which callers treat as no connection.
            return returnLogin;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string username = txtUserName.Text.Trim();
            // The username is trimmed but the password is not, so leading or trailing spaces count
            // as part of the password.
            string password = txtPassword.Text;
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                MessageBox.Show("账号和密码不能为空！");
                return;
            }
            ReturnLogin returnLogin = Login(username, password);
            if (returnLogin == null)
            {
                MessageBox.Show("无法连接服务器，请检查网络！");
                return;
            }
            if (returnLogin.code != "0")
            {
                MessageBox.Show(returnLogin.msg);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
