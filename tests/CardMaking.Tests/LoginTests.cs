/*
 * Drives the login form the way a user would: it fills both text boxes and invokes the click
 * handler by reflection. The tests then check the dialog result, the config data the login stores
 * and the text of every message box that appeared.
 */
using System.Windows.Forms;
using Xunit;

namespace CardMaking.Tests
{
    public class LoginTests : UiTest
    {
        /// <summary>
        /// Builds a fresh login form with both fields set, without showing it.
        /// </summary>
        private static FrmLogin Fill(string username, string password)
        {
            FrmLogin form = new FrmLogin();
            Find<TextBox>(form, "txtUserName").Text = username;
            Find<TextBox>(form, "txtPassword").Text = password;
            return form;
        }

        [Fact]
        public void SeededAccountLogsInAndSetsTheData()
        {
            // The base constructor has already logged in. Clearing Data makes the next checks
            // reflect only this click.
            SysConfig.GetInstance().Data = null;
            FrmLogin form = Fill("admin", "123456");

            // A successful login raises no message box.
            Assert.Empty(WithDialogs(() => Click(form, "btnLogin_Click")));

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("1001", SysConfig.GetInstance().Data.posStore.id);
            Assert.Equal("17-34-51-68-85-102", SysConfig.GetInstance().Data.xfjCardSecret);
        }

        [Fact]
        public void EmptyFieldsAndAWrongPasswordAreRefusedWithAMessage()
        {
            SysConfig.GetInstance().Data = null;
            FrmLogin empty = Fill("admin", "");
            FrmLogin wrong = Fill("admin", "654321");

            Assert.Equal(new[] { "账号和密码不能为空！" }, WithDialogs(() => Click(empty, "btnLogin_Click")));
            // An empty password is refused before any request, and a wrong one is refused with the
            // server's reply.
            Assert.Equal(new[] { "账号或密码错误" }, WithDialogs(() => Click(wrong, "btnLogin_Click")));

            Assert.NotEqual(DialogResult.OK, wrong.DialogResult);
            // Neither refusal stores login data.
            Assert.Null(SysConfig.GetInstance().Data);
        }

        [Fact]
        public void NoServerShowsThatItCannotBeReached()
        {
            // Nothing listens on port 1 of the loopback address, so the connection is refused and
            // the network message is shown.
            SysConfig.GetInstance().Url = "http://127.0.0.1:1";
            FrmLogin form = Fill("admin", "123456");

            Assert.Equal(new[] { "无法连接服务器，请检查网络！" }, WithDialogs(() => Click(form, "btnLogin_Click")));
        }
    }
}
