using CardMaking;
using CardMaking.Entity;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CardMaking.Tests
{
    /// <summary>
    /// Each test gets the stand-in server with its seeded data on a free loopback port, an empty
    /// current folder for the card files, and the seeded account logged in.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        protected const string Secret = "112233445566";
        protected const string BlankKey = "FFFFFFFFFFFF";

        private readonly Process server;
        private readonly string oldFolder = Environment.CurrentDirectory;
        protected readonly ReturnData Data;
        protected readonly string Port = SerialPort.GetPortNames().First();

        protected UiTest()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "CardMaking.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = Process.Start(new ProcessStartInfo("python3", $"{root}/stubs/api/server.py {port}") { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            SysConfig.GetInstance().Url = $"http://127.0.0.1:{port}";
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Directory.CreateDirectory("cards");
            SysConfig.GetInstance().Data = null;
            Data = new FrmLogin().Login("admin", "123456")?.data;
        }

        public void Dispose()
        {
            foreach (Form form in OpenForms())
            {
                form.Dispose();
            }
            Environment.CurrentDirectory = oldFolder;
            server.Kill();
        }

        /// <summary>
        /// Lays a card on the reader of Port.
        /// </summary>
        protected void LayCard(string uid, string key = BlankKey)
        {
            File.WriteAllText(CardFile, $"{{\"uid\": \"{uid}\", \"key\": \"{key}\", \"data\": null}}");
        }

        protected string CardFile => Path.Combine("cards", Port.Split('/').Last() + ".json");

        protected static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Calls a form's handler or method by name, as its event would.
        /// </summary>
        protected static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        protected static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Runs action while a timer answers the windows it opens: each message box is closed
        /// and its text collected; each other dialog but the waiting box is handed to answer.
        /// </summary>
        protected static List<string> WithDialogs(Action action, Action<Form> answer = null)
        {
            List<string> shown = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            FieldInfo text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
                .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in OpenForms())
                    {
                        if (!form.Visible || !form.Modal || form is FrmWaiting || !seen.Add(form))
                        {
                            continue;
                        }
                        if (form.GetType().DeclaringType == typeof(MessageBox))
                        {
                            shown.Add((string)text.GetValue(form));
                            // Close is refused while a background reload's box has this one disabled.
                            form.DialogResult = DialogResult.OK;
                        }
                        else if (answer != null)
                        {
                            form.BeginInvoke(new Action(() => answer(form)));
                        }
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        /// <summary>
        /// The open windows; the batch's background reloads open theirs on other threads, so a
        /// look that is cut short by one finds none.
        /// </summary>
        protected static List<Form> OpenForms()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().ToList();
            }
            catch (InvalidOperationException)
            {
                return new List<Form>();
            }
        }

        /// <summary>
        /// The member window, shown, after its first query.
        /// </summary>
        protected FrmCustSelect OpenMembers()
        {
            FrmCustSelect form = new FrmCustSelect(Data);
            form.Show();
            return form;
        }

        protected static void Query(FrmCustSelect form, string text, int cardState)
        {
            Find<TextBox>(form, "txtCustCodeName").Text = text;
            Find<ComboBox>(form, "cmbType").SelectedIndex = cardState;
            Click(form, "btnSelect_Click");
        }

        protected static List<string> Listed(FrmCustSelect form)
        {
            return Find<DataGridView>(form, "dgvCust").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["custCode"].Value.ToString()).ToList();
        }

        /// <summary>
        /// Clicks the button in column (WriteCard or refundCards) of the member's row.
        /// </summary>
        protected static void ClickCell(FrmCustSelect form, string custCode, string column)
        {
            DataGridView grid = Find<DataGridView>(form, "dgvCust");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["custCode"].Value.ToString() == custCode);
            grid.CurrentCell = row.Cells[column];
            Call(form, "dgvCust_CellContentClick", grid, new DataGridViewCellEventArgs(row.Cells[column].ColumnIndex, row.Index));
        }

        protected static void ChoosePort(Form form)
        {
            Find<ComboBox>(form, "cmbCom").SelectedIndex = 1;
        }
    }
}
