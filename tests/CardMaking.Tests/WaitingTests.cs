/*
 * Shows the waiting box modally around a handler and reads the message it keeps when it closes.
 * The cases are a handler that outlasts the time limit, the stop button, a normal finish, a thrown
 * exception, and the parameterless box. No server or login is needed, so the class does not derive
 * from the shared base.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CardMaking.Tests
{
    public class WaitingTests
    {
        [Fact]
        public void TheTimeLimitOrStopEndsTheWaitWithAMessage()
        {
            // The handler sleeps three seconds, longer than the one-second limit given next.
            EventHandler<EventArgs> slow = (s, e) => Thread.Sleep(3000);
            FrmWaiting limited = new FrmWaiting(slow, 1, "正在查询会员,请稍后...", true, true);
            limited.ShowDialog();
            Assert.Equal("处理数据超时1秒，结束当前操作!", limited.Message);

            FrmWaiting stopped = new FrmWaiting(slow, 20, "正在制卡,请稍后......", true, true);
            // Queuing the click after Shown makes it run inside the dialog's message loop.
            stopped.Shown += (s, e) => stopped.BeginInvoke(new Action(() => ((Button)stopped.Controls.Find("btnStop", true)[0]).PerformClick()));
            stopped.ShowDialog();
            Assert.Equal("您结束了当前操作！", stopped.Message);

            FrmWaiting done = new FrmWaiting((s, e) => { }, 20, "正在清除卡片,请稍后......", true, true);
            done.ShowDialog();
            Assert.Equal("", done.Message);

            // The thrown exception's message becomes the kept message.
            FrmWaiting failed = new FrmWaiting((s, e) => throw new InvalidOperationException("读卡器未连接"), 20, "正在制卡,请稍后......", true, true);
            failed.ShowDialog();
            Assert.Equal("读卡器未连接", failed.Message);

            FrmWaiting box = new FrmWaiting();
            // ShowWaitingBox returns at once, so events are pumped until the box hides itself.
            box.ShowWaitingBox();
            while (box.Visible)
            {
                Application.DoEvents();
            }
            Assert.Equal("", box.Message);
        }
    }
}
