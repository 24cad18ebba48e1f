/*
 * Shows a borderless, topmost waiting box while a delegate runs in the background. The
 * five-argument constructor stores the delegate and time limit; once the form is shown the
 * delegate starts through BeginInvoke. timer1 then polls it, adding its interval to an elapsed
 * time shown in whole seconds. The box closes when the delegate finishes, when the limit passes or
 * when the user stops it, and Message then holds the outcome: empty on success, otherwise the
 * exception, timeout or cancel text. A second timer fades the form in over 500 ms.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CardMaking
{
    public class FrmWaiting : Form
    {
        private int _MaxWaitTime;
        private int _WaitTime;
        private bool _CancelEnable;
        private IAsyncResult _AsyncResult;
        private EventHandler<EventArgs> _Method;
        private bool _IsShown = true;
        /// <summary>
        /// The fade runs in _EffectCount steps over _EffectTime ms: 500 / 10 gives a 50 ms tick,
        /// and each tick changes opacity by 0.1.
        /// </summary>
        private readonly int _EffectCount = 10;
        private readonly int _EffectTime = 500;
        private bool _IsYKT;
        private Timer _Timer;
        private IContainer components;
        private Panel panel1;
        private PictureBox picLoading;
        private Label labMessage;
        private Label labTimer;
        private Timer timer1;
        private Button btnStop;
        private PictureBox pictureBox1;

        public string Message { get; private set; }

        public int TimeSpan { get; set; }

        public bool FormEffectEnable { get; set; }

        public string strWait = string.Empty;

        public bool AllowEnabled { get; set; } = true;


        public FrmWaiting()
        {
            InitializeComponent();
        }
        public static FrmWaiting frmExecScriptWaitingBox { get; set; }

        /// <summary>
        /// Sets up the same fade and a 500 ms poll for a box built with the parameterless
        /// constructor, then shows it modeless. PrepareWaitingBox does the same with a message text
        /// and screen centering, but leaves showing to the caller.
        /// </summary>
        public void ShowWaitingBox()
        {
            this.TopMost = true;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            _Timer = new Timer();
            _Timer.Interval = _EffectTime / _EffectCount;
            _Timer.Tick += _Timer_Tick;
            this.Opacity = 0;
            FormEffectEnable = true;
            TimeSpan = 500;
            Message = string.Empty;
            _WaitTime = 0;
            this.labTimer.Visible = true;

            timer1.Interval = TimeSpan;
            timer1.Start();
            this.Show();
        }

        public void PrepareWaitingBox(string text)
        {
            labMessage.Text = text;
            this.TopMost = true;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            _Timer = new Timer();
            _Timer.Interval = _EffectTime / _EffectCount;
            _Timer.Tick += _Timer_Tick;
            this.Opacity = 0;
            FormEffectEnable = true;
            TimeSpan = 500;
            Message = string.Empty;
            _WaitTime = 0;
            this.labTimer.Visible = true;

            timer1.Interval = TimeSpan;
            timer1.Start();
        }

        public FrmWaiting(EventHandler<EventArgs> method, int maxWaitTime,
                          string waitMessage, bool cancelEnable, bool timerVisable)
        {
            // maxWaitTime arrives in seconds and is scaled to milliseconds, so 30 becomes 30000.
            // Int32.MaxValue is left as is, because multiplying it would overflow.
            if (Int32.MaxValue != maxWaitTime)
            {
                maxWaitTime *= 1000;
            }
            Initialize(method, maxWaitTime, waitMessage, cancelEnable, timerVisable);
        }

        private void Initialize(EventHandler<EventArgs> method, int maxWaitTime,
                                string waitMessage, bool cancelEnable, bool timerVisable)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            labMessage.Text = waitMessage;
            strWait = waitMessage;
            _Timer = new Timer();
            _Timer.Interval = _EffectTime / _EffectCount;
            _Timer.Tick += _Timer_Tick;
            Opacity = 0;
            FormEffectEnable = true;
            // timer1_Tick adds TimeSpan on every tick, so the shown seconds are right only while
            // TimeSpan equals timer1.Interval. That interval is 250 ms here and 500 ms in the
            // prepare methods.
            TimeSpan = 250;
            Message = string.Empty;

            _CancelEnable = cancelEnable;
            _MaxWaitTime = maxWaitTime;
            _WaitTime = 0;
            _Method = method;
            // If the delegate's target type name contains FrmYKTPay, the Stop button leaves the
            // tab order and Escape can also cancel the box.
            if (_Method.Target.GetType().ToString().Contains("FrmYKTPay"))
            {
                btnStop.TabStop = false;
                _IsYKT = true;
            }
            btnStop.Text = "停止";
            btnStop.Enabled = _CancelEnable;
            labTimer.Visible = timerVisable;

            timer1.Interval = TimeSpan;
            timer1.Start();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Message = "您结束了当前操作！";
            Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            labMessage.Text = strWait;
            // With 250 ms ticks, seven ticks give 1750 ms, which integer division shows as 1秒.
            _WaitTime += TimeSpan;

            labTimer.Text = $"{_WaitTime / 1000}秒";
            if (_AsyncResult != null && !_AsyncResult.IsCompleted)
            {
                // The timeout is checked only while the delegate is still running; with a 30 s
                // limit and 250 ms ticks, the box closes at 30250 ms. Closing does not stop the
                // delegate, which keeps running in the background.
                if (_WaitTime > _MaxWaitTime)
                {
                    Message = $"处理数据超时{_MaxWaitTime / 1000}秒，结束当前操作!";
                    Close();
                }
                else
                {
                    //20s
                    if (_WaitTime / 1000 >= 20 && AllowEnabled)
                    {
                        // After 20 s the Stop button is enabled even if cancelEnable was false,
                        // unless AllowEnabled is off.
                        btnStop.Enabled = true;
                    }
                    
                }
            }
            else
            {
                try
                {
                    if (_Method!=null&& _AsyncResult!=null)
                    {
                        Message = string.Empty;
                        // EndInvoke rethrows any exception the delegate threw, and that is how its
                        // message reaches Message.
                        _Method.EndInvoke(_AsyncResult);
                    }
                    
                }
                catch (Exception ex)
                {
                    Message = ex.Message;
                }

                // EndInvoke may run once; a Close that was refused is retried on the next tick.
                _AsyncResult = null;
                Close();
            }
        }

        /// <summary>
        /// The delegate starts only once the form is shown, with null sender, args and callback, so
        /// timer1 polls the IAsyncResult for completion.
        /// </summary>
        private void frmWaitingBox_Shown(object sender, EventArgs e)
        {
            _AsyncResult = _Method?.
                           BeginInvoke(null, null, null, null);
            if (FormEffectEnable)
            {
                _Timer.Start();
            }
            else
            {
                Opacity = 1;
            }
        }

        private void frmWaitingBox_FormClosing(object sender,
                                               FormClosingEventArgs e)
        {
            // The timer stops only once the box really closes: Close is refused while another
            // modal box, such as a reload's during batch writing, has this one disabled.
            timer1.Enabled = false;
        }

        /// <summary>
        /// While _IsShown is set, each tick raises opacity by 0.1; once it reaches 1, the timer
        /// stops and the flag flips. In the other state, each tick lowers opacity and the form
        /// closes at 0. Exceptions in this handler are ignored.
        /// </summary>
        private void _Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (_IsShown)
                {
                    if (Opacity >= 1.00)
                    {
                        _Timer.Stop();
                        _IsShown = false;
                    }
                    Opacity += 1.00 / _EffectCount;
                }
                else
                {
                    if (Opacity <= 0)
                    {
                        _Timer.Stop();
                        _IsShown = true;
                        Close();
                    }
                    Opacity -= 1.00 / _EffectCount;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Escape cancels the box only in the FrmYKTPay case; otherwise the key does nothing.
        /// </summary>
        private void FrmWaiting_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (_IsYKT)
                {
                    Message = "您结束了当前操作！";
                    Close();
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.labTimer = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.labMessage = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Controls.Add(this.labTimer);
            this.panel1.Controls.Add(this.picLoading);
            this.panel1.Controls.Add(this.labMessage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(443, 195);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pictureBox1.Location = new System.Drawing.Point(3, 117);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(429, 1);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.BackgroundImage = global::CardMaking.Properties.Resources.LodingButton;
            this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStop.FlatAppearance.BorderSize = 0;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStop.ForeColor = System.Drawing.Color.White;
            this.btnStop.Location = new System.Drawing.Point(168, 136);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(104, 40);
            this.btnStop.TabIndex = 7;
            this.btnStop.Tag = "btnStop";
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labTimer
            // 
            this.labTimer.AutoSize = true;
            this.labTimer.Font = new System.Drawing.Font("Microsoft JhengHei", 9.5F);
            this.labTimer.ForeColor = System.Drawing.Color.Red;
            this.labTimer.Location = new System.Drawing.Point(127, 81);
            this.labTimer.Name = "labTimer";
            this.labTimer.Size = new System.Drawing.Size(29, 17);
            this.labTimer.TabIndex = 6;
            this.labTimer.Text = "0秒";
            // 
            // picLoading
            // 
            this.picLoading.Location = new System.Drawing.Point(36, 22);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(41, 40);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLoading.TabIndex = 3;
            this.picLoading.TabStop = false;
            // 
            // labMessage
            // 
            this.labMessage.Font = new System.Drawing.Font("Microsoft JhengHei", 15F);
            this.labMessage.Location = new System.Drawing.Point(104, 27);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(327, 31);
            this.labMessage.TabIndex = 0;
            this.labMessage.Text = "正在支付，请稍等...";
            // 
            // FrmWaiting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(443, 195);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWaiting";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWaitingBox_FormClosing);
            this.Shown += new System.EventHandler(this.frmWaitingBox_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmWaiting_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
