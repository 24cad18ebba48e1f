/*
 * Lists the store's members from the server, writes member data onto chip cards through a serial
 * reader, and clears cards when a card is refunded. LoadData builds a signed GET request from the
 * login data in Data, runs it inside a FrmWaiting dialog, parses the paged JSON into CustData and
 * binds it to the grid. Writing a card, for one row or for the whole list, turns a member into a
 * CardInfo with GetSendData, hands it to Serial.CreateCard, and then reports the chip code back
 * through UpdateCust. Every device call first copies the port chosen in cmbCom into
 * Serial.PortName, so the reader is only addressed on the port that is selected at that moment.
 * Serial, Data and CustData are shared by all handlers.
 */
using CardMaking.Entity;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using WordCard;

namespace CardMaking
{
    public partial class FrmCustSelect : Form
    {
        /// <summary>
        /// One reader object serves every card operation in this form; each handler sets PortName
        /// on it just before it talks to the device.
        /// </summary>
        private SerialPortDevice Serial = new SerialPortDevice();
        /// <summary>
        /// 登录信息
        /// </summary>
        public ReturnData Data { get; set; }

        /// <summary>
        /// Records from the most recent LoadData call, or null when that call got nothing back. The
        /// grid is bound to this list, and the single-card write looks its member up here.
        /// </summary>
        public List<CustrecordsData> CustData { get; set; }

        /// <summary>
        /// Data is assigned before the form is shown, so it is already set when the Load handler
        /// calls LoadData, which reads the store, token and user from it.
        /// </summary>
        public FrmCustSelect(ReturnData ReturnData)
        {
            InitializeComponent();
            Data = ReturnData;
            //设置提示框的属性
            ToolTip tp = new ToolTip()
            {
                IsBalloon = true
            };
            //将提示框和按钮联系起来。
            tp.SetToolTip(this.labelRefresh, "请点击刷新端口");
        }

        private void FrmCustSelect_Load(object sender, EventArgs e)
        {
            //卡状态
            List<DictionaryEntry> dicType = new List<DictionaryEntry>();
            // The keys are sent as the isOpenCard query value: "0" selects members whose card is
            // not issued yet, "1" selects those already issued. The first entry, "0", is selected
            // by default.
            dicType.Add(new DictionaryEntry("0", "未发卡"));
            dicType.Add(new DictionaryEntry("1", "已发卡"));

            cmbType.DataSource = dicType;
            cmbType.DisplayMember = "value";
            cmbType.ValueMember = "key";


            List<DictionaryEntry> dicCom = new List<DictionaryEntry>();
            // The empty-key entry comes first, so by default no port is chosen. Every device
            // handler refuses to run while the selected value is empty.
            dicCom.Add(new DictionaryEntry("", "无"));
            // Ports are listed once, at load time. labelRefreshClick builds the list again so a
            // reader plugged in later can be picked.
            string[] ArrayPort = SerialPort.GetPortNames();

            foreach (var item in ArrayPort)
            {
                dicCom.Add(new DictionaryEntry(item, item));
            }

            cmbCom.DataSource = dicCom;
            cmbCom.DisplayMember = "value";
            cmbCom.ValueMember = "key";


            // The first query runs with an empty search text, the "0" filter and the default 100
            // rows.
            LoadData();
        }

        /// <summary>
        /// 加载会员数据
        /// </summary>
        public void LoadData()
        {
            dgvCust.AutoGenerateColumns = false;
            string custCodeName = txtCustCodeName.Text.Trim();
            // The filter value is the key of the selected cmbType entry, either "0" or "1".
            string isOpenCard = cmbType.SelectedValue.ToString();
            string pageSize = txtCount.Text.Trim();
            // Only an empty field falls back to 100. Any other text is sent unchanged as pageSize.
            if (string.IsNullOrEmpty(pageSize)) //查询数量为空默认查100条
            {
                pageSize = "100";
            }
            #region 查询会员
            string baseUrl = SysConfig.GetInstance().Url;
            string url = "/custs/customer/custPage";
            // The query text is escaped, so characters like & or # in the search box stay part of
            // it; only the first page is fetched.
            string fullUrl = $"{baseUrl}{url}?storeId={Data.posStore.id}&storeSysCode={Data.posStore.storeSysCode}&custParam={Uri.EscapeDataString(custCodeName)}&isOpenCard={isOpenCard}&pageSize={pageSize}&pageNum=1&status=Y";
            string json = string.Empty;
            // Each request in this form is signed the same way: the batch number, the timestamp,
            // the bearer token, the relative path without its query string and a fixed signing
            // string are joined, and the result is MD5-hashed.
            string batchNo = ApiHelp.GetBatchNoByDateTime(Data);
            long timestamp = Utils.ConvertDataTimeToLong(DateTime.Now);
            string token = "Bearer " + Data.access_token;
            string datasignature = $"{batchNo}{timestamp}{token}{url}{"YOUR_SIGN_SECRET"}";
            datasignature = Utils.ToMD5String(datasignature);
            // The request runs inside the waiting dialog's delegate. It writes into the captured
            // json variable, which is only read after ShowDialog returns.
            FrmWaiting FrmWaiting = new FrmWaiting((object sd, EventArgs arg) =>
            {
                json = ApiHelp.HttpRequestGet(fullUrl, token, batchNo, timestamp, datasignature, Data.sysUser.userName);
            }, 20, "正在查询会员,请稍后...", true, true)
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            FrmWaiting.ShowDialog(this);
            // A failed query shows no members rather than the previous list.
            CustData = null;
            if (!string.IsNullOrEmpty(json))
            {
                JObject jobj = JObject.Parse(json);
                if (jobj != null)
                {
                    ReturnCustMaster model = new ReturnCustMaster();
                    // Paging fields that are missing default to 0. Only records is used after this
                    // point.
                    model.current = jobj["current"] != null ? Convert.ToInt32(jobj["current"]) : 0;
                    model.pages = jobj["pages"] != null ? Convert.ToInt32(jobj["pages"]) : 0;
                    // The cast yields null when the field is absent, so searchCount is true only
                    // when the JSON holds an explicit true.
                    model.searchCount = (bool?)jobj["searchCount"] == true;
                    model.size = jobj["size"] != null ? Convert.ToInt32(jobj["size"]) : 0;
                    model.total = jobj["total"] != null ? Convert.ToInt32(jobj["total"]) : 0;
                    if (jobj["records"] != null)
                    {
                        JsonFile<List<CustrecordsData>> jsonFile = new JsonFile<List<CustrecordsData>>();
                        model.records = jsonFile.GetInstanceByStr(jobj["records"].ToString());
                        CustData = model.records;
                    }
                }
            }
            #endregion
            // Binding null empties the grid when the query failed.
            dgvCust.DataSource = CustData;
            // Button states change only when rows came back. With an empty result,
            // btnLastWriteCard keeps whatever state the previous query left it in.
            if (CustData != null && CustData.Count > 0)
            {
                string select = cmbType.SelectedValue + "";
                // Writing is allowed only under the "0" filter. When issued cards are listed, both
                // the batch button and each row's write button are disabled.
                btnLastWriteCard.Enabled = select == "1" ? false : true;
                for (int i = 0; i < dgvCust.Rows.Count; i++)
                {
                    // The cast guards against a cell in that column that is not a disable-button
                    // cell; such a cell is skipped.
                    if ((dgvCust.Rows[i].Cells["WriteCard"] as DataGridViewDisableButtonCell) != null)
                    {
                        (dgvCust.Rows[i].Cells["WriteCard"] as DataGridViewDisableButtonCell).Enabled = select == "1" ? false : true;
                    }
                }
            }
        }
        /// <summary>
        /// 查询会员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The query re-reads the search text, the filter and the count field at the time of
            // the click.
            LoadData();
        }




        /// <summary>
        /// 更改会员数据
        /// </summary>
        /// <param name="cust"></param>
        /// <param name="WriteCode"></param>
        public RetrunUpdateCustWrite UpdateCust(CustrecordsData cust, string WriteCode)
        {
            #region 更改数据库数据
            // Posts the chip code for this member id with optType "w", using the logged-in staff
            // id as cashier. The call is synchronous: the single write makes it on the UI thread,
            // and ExecuteMethod makes it on a worker thread.
            string baseUrl = SysConfig.GetInstance().Url;
            string url = "/custs/customer/doWriteCustsChipCode";
            //参数
            UpdateCustWrite updateCustWrite = new UpdateCustWrite();
            updateCustWrite.cashierId = Data.posStaff.id;
            updateCustWrite.chipCode = WriteCode;
            updateCustWrite.custId = cust.id;
            updateCustWrite.optType = "w";
            updateCustWrite.storeId = Data.posStore.id;
            updateCustWrite.storeSysCode = Data.posStore.storeSysCode;

            JsonFile<UpdateCustWrite> jsonFile = new JsonFile<UpdateCustWrite>();
            string jsonStr = jsonFile.GetJsonString(updateCustWrite);

            string batchNo = ApiHelp.GetBatchNoByDateTime(Data);
            long timestamp = Utils.ConvertDataTimeToLong(DateTime.Now);
            string token = "Bearer " + Data.access_token;
            string datasignature = $"{batchNo}{timestamp}{token}{url}{"YOUR_SIGN_SECRET"}";
            datasignature = Utils.ToMD5String(datasignature);
            // The full URL is posted, but the signature covers only the relative path.
            string json = ApiHelp.httpPost(baseUrl + url, jsonStr, token, batchNo, timestamp, datasignature, Data.sysUser.userName);
            RetrunUpdateCustWrite returnJson = new RetrunUpdateCustWrite();
            // An empty reply leaves returnJson as it was constructed, and callers then read its
            // success and msg fields.
            if (!string.IsNullOrEmpty(json))
            {
                JObject jobj = JObject.Parse(json);
                if (jobj != null)
                {
                    returnJson.code = jobj["code"].ToString();
                    returnJson.msg = jobj["msg"].ToString();
                    // Only the code "0" counts as success. Any other code, for example "500",
                    // gives success false, and msg carries the server's text.
                    if (returnJson.code == "0")
                    {
                        returnJson.success = true;
                    }
                    else
                    {
                        returnJson.success = false;
                    }
                }
            }
            #endregion
            return returnJson;
        }
        #region 表格相关按钮

        /// <summary>
        /// 单个制卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCust_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a header arrives with index -1 and is ignored.
            if (e.ColumnIndex != -1 && e.RowIndex != -1)//制卡按钮被点击，开始制卡,退卡
            {
                // The handler dispatches on the column of the current cell: WriteCard writes a
                // card, refundCards clears one.
                if (dgvCust.CurrentCell.OwningColumn.Name.Equals("WriteCard"))
                {
                    // LoadData disables these cells when issued cards are listed, so a click on
                    // one does nothing.
                    if ((dgvCust.CurrentCell as DataGridViewDisableButtonCell).Enabled == false)
                    {
                        return;
                    }
                    string custCode = dgvCust.CurrentRow.Cells["custCode"].Value.ToString();
                    // The member is matched by card code. If codes repeat, Find returns the first
                    // match in the list.
                    CustrecordsData cust = CustData.Find(p => p.custCode == custCode);
                    if (cust == null)
                    {
                        return;
                    }
                    string selectCom = cmbCom.SelectedValue + "";
                    if (string.IsNullOrEmpty(selectCom) || selectCom.Equals("无"))
                    {
                        Utils.SaveLog("串口打开失败!请检查设备是否已经连接!");
                        MessageBox.Show("串口打开失败!请检查设备是否已经连接!");
                        return;
                    }
                    Serial.PortName = selectCom;
                    // GetSendData builds the card image, and the initial password from
                    // configuration is added afterwards.
                    CardInfo card = GetSendData(cust);
                    card.InitPass = SysConfig.GetInstance().MakeCardPsw;
                    string msg = string.Empty;
                    // CreateCard returns an empty string on success; any other return value is
                    // error text.
                    FrmWaiting FrmWaiting = new FrmWaiting((object sd, EventArgs arg) =>
                    {
                        msg = Serial.CreateCard(card);
                    }, 15, "正在制卡,请稍后......", true, true);
                    FrmWaiting.StartPosition = FormStartPosition.CenterScreen;
                    FrmWaiting.ShowDialog(this);
                    // Text on the waiting dialog itself takes priority over the device result and
                    // ends the write without a server update.
                    if (!string.IsNullOrEmpty(FrmWaiting.Message))
                    {
                        Utils.SaveLog(FrmWaiting.Message);
                        MessageBox.Show(FrmWaiting.Message);
                        return;
                    }
                    if (msg != "")
                    {
                        Utils.SaveLog(msg);
                        // A device message containing the read-failure text is shown unchanged.
                        // One containing the empty-array text is replaced by a prompt to put a new
                        // card on the reader. Anything else is shown as is. In all three cases the
                        // server is not told.
                        if (msg.Contains("读卡失败"))
                        {
                            MessageBox.Show(msg);
                            return;
                        }
                        else if (msg.Contains("数组不能为空"))
                        {
                            MessageBox.Show("读卡失败，请将新卡片放在读卡器的读卡区！");
                            return;
                        }
                        else
                        {
                            MessageBox.Show(msg);
                            return;
                        }
                    }
                    else
                    {
                        Utils.SaveLog($"卡号:{cust.custCode},姓名:{cust.custName},物理卡号:{cust.chipCode}写卡成功!");
                        // The remark is set on the bound object itself, so after Refresh the row
                        // shows the write result until a reload replaces the list.
                        cust.remark = "写卡成功";
                        dgvCust.Refresh();
                        MessageBox.Show("写卡成功");
                        #region 修改数据
                        // The grid is reloaded only if the server accepted the new chip code; on
                        // failure the card is already written, the server record stays unchanged
                        // and its answer is shown.
                        RetrunUpdateCustWrite update = UpdateCust(cust, card.chipCode);
                        if (update.success)
                        {
                            LoadData();
                        }
                        else
                        {
                            MessageBox.Show(update.msg ?? "无法连接服务器，请检查网络！");
                        }
                        #endregion
                    }
                }
                else if (dgvCust.CurrentCell.OwningColumn.Name.Equals("refundCards")) //退卡
                {
                    // The port is checked before the refund dialog opens, so a refund never starts
                    // without a reader selected.
                    string selectCom = cmbCom.SelectedValue + "";
                    if (string.IsNullOrEmpty(selectCom) || selectCom.Equals("无"))
                    {
                        string msg = "串口打开失败!请检查设备是否已经连接!";
                        Utils.SaveLog(msg);
                        MessageBox.Show(msg);
                        return;
                    }
                    // DataBoundItem is the CustrecordsData object behind the clicked row.
                    CustrecordsData cust = dgvCust.CurrentRow.DataBoundItem as CustrecordsData;
                    FrmRefundCards FrmRefundCards = new FrmRefundCards(cust, Data)
                    {
                        StartPosition = FormStartPosition.CenterScreen,
                    };
                    FrmRefundCards.ShowDialog();
                    if (FrmRefundCards.DialogResult == DialogResult.OK) //确认退款
                    {
                        // Clearing happens only after the refund dialog returns OK. A member with
                        // no stored chip code stops here without any message.
                        if (string.IsNullOrEmpty(cust.chipCode))
                        {
                            return;
                        }
                        Serial.PortName = selectCom;
                        // The card on the reader is checked against the stored chip code before
                        // anything is erased. If the check fails, its msg is shown.
                        if (!Serial.VerifyCard(out string msg, cust.chipCode))
                        {
                            MessageBox.Show(msg);
                            return;
                        }
                        CardInfo card = GetSendData(cust);
                        // The card image is built the same way as for writing, but IsReturn is set
                        // and MakeCardPswIsNull is taken from configuration.
                        card.IsReturn = true;
                        card.InitPass = SysConfig.GetInstance().MakeCardPsw;
                        card.MakeCardPswIsNull = SysConfig.GetInstance().MakeCardPswIsNull;
                        // msg is reused as ReturnCard's output. An empty value means the card was
                        // cleared, and the list is then reloaded.
                        msg = string.Empty;
                        FrmWaiting FrmWaiting = new FrmWaiting((object sd, EventArgs arg) =>
                        {
                            Serial.ReturnCard(out msg, card);
                        }, 15, "正在清除卡片,请稍后......", true, true);
                        FrmWaiting.StartPosition = FormStartPosition.CenterScreen;
                        FrmWaiting.ShowDialog(this);
                        if (!string.IsNullOrEmpty(FrmWaiting.Message))
                        {
                            Utils.SaveLog(FrmWaiting.Message);
                            MessageBox.Show(FrmWaiting.Message);
                            return;
                        }
                        if (string.IsNullOrEmpty(msg)) //OK 说明清除成功了
                        {
                            LoadData();
                        }
                        else
                        {
                            Utils.SaveLog(msg);
                            MessageBox.Show(msg);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 创建制卡参数
        /// </summary>
        /// <param name="cust"></param>
        /// <returns></returns>
        private CardInfo GetSendData(CustrecordsData cust)
        {
            CardInfo model = new CardInfo();
            // The member code is placed into an 8-byte field by GetBytesByString.
            model.CardNum = Utils.GetBytesByString(cust.custCode, 8);
            string cardName = cust.custName ?? "";
            // The name is cut to four characters. In GBK each Chinese character takes two bytes,
            // so a five-character Chinese name keeps four characters, which makes 8 bytes. These
            // are copied to the start of CardName, and the rest of CardName stays as CardInfo
            // created it.
            if (cardName.Length > 4)
            {
                cardName = cardName.Substring(0, 4);
            }
            byte[] arrName = Encoding.GetEncoding("GBK").GetBytes(cardName);
            Array.Copy(arrName, model.CardName, arrName.Length);

            // startTime is the Unix epoch shifted into local time. Subtracting it from a local end
            // date therefore gives seconds since the UTC epoch. For example, in UTC+8, startTime
            // is 1970-01-01 08:00, so an end date of 1970-01-02 00:00 becomes 57600.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            DateTime time;
            // If memberEndDate does not parse, time stays DateTime.MinValue; an end date that is
            // not after the epoch is written as zero.
            DateTime.TryParse(cust.memberEndDate, out time);
            uint expirationTimeInt = time > startTime ? (uint)(time.Subtract(startTime).TotalSeconds) : 0;
            // The seconds value is stored as 4 bytes in the platform's byte order.
            model.ExpirationTime = BitConverter.GetBytes(expirationTimeInt);

            //卡密钥
            model.xfjCardSecret = Data.xfjCardSecret;

            List<byte> listNameBytes = new List<byte>();
            // Only the first two bytes of CardName, the GBK name padded with zeros, feed the hash;
            // the hash input is the member code, then model.CardSecret, then those two bytes as
            // lowercase hex without dashes.
            listNameBytes.AddRange(new byte[] { model.CardName[0], model.CardName[1] });
            var tmpcardCodeMd5 = $"{cust.custCode}{model.CardSecret}{BitConverter.ToString(listNameBytes.ToArray()).Replace("-", "").ToLower()}";
            // BitConverter.ToString formats the digest as lowercase hex pairs joined by dashes.
            // TmpCardMd5 keeps that dashed form.
            string cardMd5 = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.GetEncoding("GBK").GetBytes(tmpcardCodeMd5))).ToLower();
            model.TmpCardMd5 = cardMd5;
            // With the dashes removed, 32 hex characters remain. Their GBK bytes are plain ASCII,
            // and the first 16 go into CardMd5, so the card holds the first half of the hex digest
            // as text. For example, digest bytes 1A 2B give the characters '1','a','2','b' and so
            // on.
            cardMd5 = cardMd5.Replace("-", "");
            byte[] arrCardMd5 = Encoding.GetEncoding("GBK").GetBytes(cardMd5);
            Array.Copy(arrCardMd5, model.CardMd5, 16);



            model.TmpPass = cust.password;
            model.GradeId = cust.gradeId;
            // A missing total recharge counts as 0, and the amount is scaled by 100, so 12.5
            // becomes 1250.
            model.Recharge = cust.ttlRecharge.GetValueOrDefault() * 100;

            return model;
        }

        #endregion
        /// <summary>
        /// 连续制卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLastWriteCard_Click(object sender, EventArgs e)
        {
            // The batch only runs while the grid is bound to a non-empty list. After
            // BtnFindCardClick clears the data source, this button does nothing.
            if (dgvCust.DataSource is List<CustrecordsData> cust && cust.Count > 0)
            {
                string selectCom = cmbCom.SelectedValue + "";
                if (string.IsNullOrEmpty(selectCom) || selectCom.Equals("无"))
                {
                    Utils.SaveLog("串口打开失败!请检查设备是否已经连接!");
                    MessageBox.Show("串口打开失败!请检查设备是否已经连接!");
                    return;
                }
                Serial.PortName = selectCom;
                // The loop walks a deep copy of the rows shown when the button was pressed.
                // Reloads queued by ExecuteMethod can rebind the grid while a waiting dialog is
                // pumping messages.
                List<CustrecordsData> custList = ObjClone<List<CustrecordsData>>.DeepClone(cust);

                // Every listed member is written in turn. Each iteration needs a fresh card on the
                // reader.
                foreach (CustrecordsData custData in custList)
                {
                    CardInfo card = GetSendData(custData);
                    card.InitPass = SysConfig.GetInstance().MakeCardPsw;

                    string msg = string.Empty;
                    FrmWaiting FrmWaiting = new FrmWaiting((object sd, EventArgs arg) =>
                    {
                        msg = Serial.CreateCard(card);
                    }, 15, "正在制卡,请稍后......", true, true);
                    FrmWaiting.StartPosition = FormStartPosition.CenterScreen;
                    FrmWaiting.ShowDialog(this);
                    if (!string.IsNullOrEmpty(FrmWaiting.Message))
                    {
                        Utils.SaveLog(FrmWaiting.Message);
                        MessageBox.Show(FrmWaiting.Message);
                        return;
                    }
                    if (msg != "")
                    {
                        Utils.SaveLog(msg);
                        // When the reader reports that no card is present, FrmSend gets the
                        // message, the device and the card. An OK from it counts as a successful
                        // write and the loop goes on; any other result ends the batch with no
                        // final message. Cards written before that point stay written, and their
                        // server updates keep running.
                        if (msg.Contains("读卡失败，请将卡片放在读卡器的读卡区！"))
                        {
                            FrmSend FrmSend = new FrmSend(msg, Serial, card)
                            {
                                StartPosition = FormStartPosition.CenterScreen
                            };
                            FrmSend.ShowDialog();
                            if (FrmSend.DialogResult != DialogResult.OK)
                            {
                                return;
                            }
                            else
                            {
                                Utils.SaveLog($"卡号:{custData.custCode},姓名:{custData.custName},物理卡号:{custData.chipCode}写卡成功!");
                                ExecuteMethod(custData, card);
                            }
                        }
                        else if (msg.Contains("数组不能为空"))
                        {
                            // The empty-array error is reworded into the same prompt and then
                            // follows the same FrmSend path.
                            msg = "读卡失败，请将新卡片放在读卡器的读卡区！";
                            FrmSend FrmSend = new FrmSend(msg, Serial, card)
                            {
                                StartPosition = FormStartPosition.CenterScreen
                            };
                            FrmSend.ShowDialog();
                            if (FrmSend.DialogResult != DialogResult.OK)
                            {
                                return;
                            }
                            else
                            {
                                Utils.SaveLog($"卡号:{custData.custCode},姓名:{custData.custName},物理卡号:{custData.chipCode}写卡成功!");
                                ExecuteMethod(custData, card);
                            }
                        }
                        else
                        {
                            // Any other device error stops the whole batch.
                            MessageBox.Show(msg);
                            return;
                        }
                    }
                    else
                    {
                        Utils.SaveLog($"卡号:{custData.custCode},姓名:{custData.custName},物理卡号:{custData.chipCode}写卡成功!");
                        ExecuteMethod(custData, card);
                    }
                }
                // This is reached only after every member in the copied list was written.
                MessageBox.Show("写卡成功");
            }
        }
        /// <summary>
        /// 发卡完毕更改数据库
        /// </summary>
        /// <param name="cust"></param>
        /// <param name="card"></param>
        private void ExecuteMethod(CustrecordsData cust, CardInfo card)
        {
            // The server update runs on a background thread so batch writing can move on to the
            // next card without waiting on the web call; LoadData is then handed to the UI thread.
            Thread thread = new Thread(() =>
            {
                // The msg of a failed update is dropped here, so such a failure shows nothing and
                // causes no reload.
                if (UpdateCust(cust, card.chipCode).success)
                {
                    // LoadData touches controls, so it is queued onto the UI thread with
                    // BeginInvoke instead of being called from the worker.
                    BeginInvoke(new Action(LoadData));
                }                
            })
            {
                // As a background thread it does not keep the process alive if the form is closed
                // while the update is still running.
                IsBackground = true
            };
            thread.Start();
        }
        /// <summary>
        /// 获取会员级别
        /// </summary>
        /// <returns></returns>
        private List<CustGrade> GetLstGrade()
        {
            // The method returns null, not an empty list, when the request fails or no grades come
            // back.
            List<CustGrade> LstCustGrade = null;
            string baseUrl = SysConfig.GetInstance().Url;
            string url = "/custs/custgrade/page";
            // One page of up to 1000 grades is fetched.
            string fullUrl = $"{baseUrl}{url}?storeId={Data.posStore.id}&storeSysCode={Data.posStore.storeSysCode}&pageSize=1000&pageNum=1";
            var batchNo = ApiHelp.GetBatchNoByDateTime(Data);
            long timestamp = Utils.ConvertDataTimeToLong(DateTime.Now);
            string token = "Bearer " + Data.access_token;
            string datasignature = $"{batchNo}{timestamp}{token}{url}{"YOUR_SIGN_SECRET"}";
            datasignature = Utils.ToMD5String(datasignature);

            string json = ApiHelp.HttpRequestGet(fullUrl, token, batchNo, timestamp, datasignature, Data.sysUser.userName);
            ReturnCom<CustGrade> model = new ReturnCom<CustGrade>();
            if (!string.IsNullOrEmpty(json))
            {
                JObject jobj = JObject.Parse(json);
                if (jobj != null)
                {
                    model.current = jobj["current"] != null ? Convert.ToInt32(jobj["current"]) : 0;
                    model.pages = jobj["pages"] != null ? Convert.ToInt32(jobj["pages"]) : 0;
                    model.searchCount = (bool?)jobj["searchCount"] == true;
                    model.size = jobj["size"] != null ? Convert.ToInt32(jobj["size"]) : 0;
                    model.total = jobj["total"] != null ? Convert.ToInt32(jobj["total"]) : 0;
                    if (jobj["records"] != null)
                    {
                        JsonFile<List<CustGrade>> jsonFile = new JsonFile<List<CustGrade>>();
                        model.records = jsonFile.GetInstanceByStr(jobj["records"].ToString());
                    }
                }
                if (model.records != null && model.records.Count > 0)
                {
                    LstCustGrade = model.records;
                }
            }
            return LstCustGrade;
        }
        /// <summary>
        /// 新增会员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddCust_Click(object sender, EventArgs e)
        {
            List<CustGrade> LstCustGrade = GetLstGrade();
            // A member cannot be added without at least one grade, and the grades found are passed
            // to the add dialog.
            if (LstCustGrade == null || LstCustGrade.Count == 0)
            {
                MessageBox.Show("会员级别不存在！");
                return;
            }
            FrmCustAdd FrmCustAdd = new FrmCustAdd(Data, LstCustGrade)
            {
                StartPosition = FormStartPosition.CenterScreen,
            };
            FrmCustAdd.ShowDialog();
            // The list is reloaded after the add dialog closes, whatever its result.
            LoadData();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            GetCardCode();
        }

        private void GetCardCode()
        {
            // The currently selected port key is used as it stands.
            Serial.PortName = cmbCom.SelectedValue + "";
            Serial.GetCardCode("YOUR-CARD-SECRET", out string cardCode);
        }

        private void labelRefreshClick(object sender, EventArgs e)
        {
            // Rebuilds the port list exactly as the Load handler does. The new data source resets
            // the selection to the empty entry.
            List<DictionaryEntry> dicCom = new List<DictionaryEntry>
            {
                new DictionaryEntry("", "无")
            };
            string[] ArrayPort = SerialPort.GetPortNames();

            foreach (var item in ArrayPort)
            {
                dicCom.Add(new DictionaryEntry(item, item));
            }

            cmbCom.DataSource = dicCom;
            cmbCom.DisplayMember = "value";
            cmbCom.ValueMember = "key";
        }

        private void FrmCustSelectKeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Ctrl+Delete reaches this handler whichever control
            // has the focus.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Delete)
            {
                using (FrmDeciphering FrmDeciphering = new FrmDeciphering(SysConfig.GetInstance().Data))
                {
                    FrmDeciphering.StartPosition = FormStartPosition.CenterScreen;
                    FrmDeciphering.ShowDialog();
                }
            }
        }

        private void BtnFindCardClick(object sender, EventArgs e)
        {
            string selectCom = cmbCom.SelectedValue + "";
            if (string.IsNullOrEmpty(selectCom) || selectCom.Equals("无"))
            {
                Utils.SaveLog("串口打开失败!请检查设备是否已经连接!");
                MessageBox.Show("串口打开失败!请检查设备是否已经连接!");
                return;
            }
            // Reading the card number needs the card secret from configuration. Without it the
            // reader is not contacted.
            if (string.IsNullOrEmpty(SysConfig.GetInstance().Data.xfjCardSecret))
            {
                Utils.SaveLog("消费机解密密码为空，无法读取卡号!");
                MessageBox.Show("消费机解密密码为空，无法读取卡号!");
                return;
            }

            this.txtCustCodeName.Text = string.Empty;
            // Index 1 is the issued-cards filter, because a card already on the reader belongs to
            // a member who has been issued a card. The grid is emptied first, so a failed read
            // leaves no stale rows.
            this.cmbType.SelectedIndex = 1;
            this.dgvCust.DataSource = null;
            this.dgvCust.Refresh();
            Serial.PortName = selectCom;
            Dictionary<string, string> dic = Serial.GetCardCode(SysConfig.GetInstance().Data.xfjCardSecret, out string cardCode);
            // A non-empty cardCode is treated as error text, shown, and ends the lookup.
            if (!string.IsNullOrEmpty(cardCode))
            {
                Utils.SaveLog(cardCode);
                MessageBox.Show(cardCode);
                return;
            }
            if (dic != null && dic.Count > 0)
            {
                // The first dictionary value becomes the search text, and the Select button's
                // click runs LoadData with the issued filter.
                string custCodeName = dic.First().Value ?? "";
                if (!string.IsNullOrEmpty(custCodeName))
                {
                    this.txtCustCodeName.Text = custCodeName;
                    this.btnSelect.PerformClick();
                }
            }
        }
    }
}
