/*
 * Modal retry dialog for a failed card write: it shows the error, and each Retry writes the same
 * CardInfo again through the device it was given. An empty result closes the dialog with OK; any
 * other result is logged and replaces the message, and the dialog stays open. Cancel returns
 * Cancel.
 */
using System;
using System.Windows.Forms;
using WordCard;

namespace CardMaking
{
    /// <summary>
    /// 连续制卡时读卡失败,换卡后重新制卡
    /// </summary>
    public partial class FrmSend : Form
    {
        private SerialPortDevice Serial;

        private CardInfo Card;

        public FrmSend(string msg, SerialPortDevice serial, CardInfo card)
        {
            InitializeComponent();
            labMessage.Text = msg;
            Serial = serial;
            Card = card;
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            string msg = Serial.CreateCard(Card);
            if (msg == "")
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            Utils.SaveLog(msg);
            labMessage.Text = msg;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
