/*
 * Lets the user choose a serial port, then calls ReturnCard on a SerialPortDevice with the login's
 * xfjCardSecret and the configured make-card password. Choosing the "无" entry, or having an empty
 * xfjCardSecret, stops before the device is used. Every outcome message is logged through
 * Utils.SaveLog and shown in a message box.
 */
using CardMaking.Entity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using WordCard;

namespace CardMaking
{
    /// <summary>
    /// 解密:把用消费机解密密码写过的卡清回空白卡
    /// </summary>
    public partial class FrmDeciphering : Form
    {
        /// <summary>
        /// One device object serves every click. Its PortName is set again before each use.
        /// </summary>
        private SerialPortDevice Serial = new SerialPortDevice();

        /// <summary>
        /// 登录信息
        /// </summary>
        public ReturnData Data { get; set; }

        public FrmDeciphering(ReturnData ReturnData)
        {
            InitializeComponent();
            Data = ReturnData;
            // The empty-key entry comes first, so it is the default selection. The port list is
            // read once here, so a port connected later appears only after the form is reopened.
            List<DictionaryEntry> dicCom = new List<DictionaryEntry>
            {
                new DictionaryEntry("", "无")
            };
            foreach (var item in SerialPort.GetPortNames())
            {
                dicCom.Add(new DictionaryEntry(item, item));
            }
            cmbCom.DataSource = dicCom;
            cmbCom.DisplayMember = "value";
            cmbCom.ValueMember = "key";
        }

        private void btnDeciphering_Click(object sender, EventArgs e)
        {
            // Appending "" turns a null SelectedValue into "", which is handled as no port.
            string selectCom = cmbCom.SelectedValue + "";
            string msg;
            if (string.IsNullOrEmpty(selectCom))
            {
                msg = "串口打开失败!请检查设备是否已经连接!";
            }
            else if (string.IsNullOrEmpty(Data.xfjCardSecret))
            {
                msg = "消费机解密密码为空，无法解密!";
            }
            else
            {
                CardInfo card = new CardInfo
                {
                    xfjCardSecret = Data.xfjCardSecret,
                    IsReturn = true,
                    InitPass = SysConfig.GetInstance().MakeCardPsw,
                    MakeCardPswIsNull = SysConfig.GetInstance().MakeCardPswIsNull
                };
                Serial.PortName = selectCom;
                // ReturnCard reports failure through msg. An empty msg is taken as success.
                Serial.ReturnCard(out msg, card);
                if (string.IsNullOrEmpty(msg))
                {
                    msg = "解密成功";
                }
            }
            Utils.SaveLog(msg);
            MessageBox.Show(msg);
        }
    }
}
