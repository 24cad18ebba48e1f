/*
 * Refunds a member's card: the constructor shows the member's code, name and deposit, loading
 * fills the payment-method list from the server, and OK validates the amount and posts the refund.
 * The dialog closes with OK only when the server answers code "0". Both handlers read store and
 * staff ids from the login data in Data, and the refund request also reads the member held in
 * Cust. Each failure shows a message and leaves the dialog open, so the user can correct the input
 * and press OK again.
 */
using CardMaking.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CardMaking
{
    /// <summary>
    /// 退卡
    /// </summary>
    public partial class FrmRefundCards : Form
    {
        /// <summary>
        /// 登录信息
        /// </summary>
        public ReturnData Data { get; set; }

        /// <summary>
        /// Member being refunded; its deposit is both shown on the form and added into the request
        /// total.
        /// </summary>
        private CustrecordsData Cust;

        public FrmRefundCards(CustrecordsData cust, ReturnData ReturnData)
        {
            InitializeComponent();
            Cust = cust;
            Data = ReturnData;
            txtCustCode.Text = cust.custCode;
            txtCustName.Text = cust.custName;
            // A null deposit shows as 0, the same value btnOK_Click sends.
            txtForegiftAmt.Text = cust.foregiftAmt.GetValueOrDefault().ToString();
        }

        private void FrmRefundCards_Load(object sender, EventArgs e)
        {
            // Only page 1, with up to 100 methods, is requested, so any further methods never
            // appear in the list.
            string query = $"?storeId={Data.posStore.id}&storeSysCode={Data.posStore.storeSysCode}&pageSize=100&pageNum=1";
            string json = ApiHelp.SignedRequest(Data, "/base/pay/page", query, null);
            ReturnCom<PayMaster> model = new JsonFile<ReturnCom<PayMaster>>().GetInstanceByStr(json);
            // A failed or unparsable reply leaves an empty list, so SelectedValue stays null and
            // OK stops at the choose-a-method message.
            cmbPay.DataSource = model?.records ?? new List<PayMaster>();
            cmbPay.DisplayMember = "payName";
            cmbPay.ValueMember = "id";
        }

        /// <summary>
        /// 确认退款
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Examples: " 5 " passes after Trim, "abc" fails to parse, and "-1" parses but is
            // refused; 0 is allowed.
            if (!decimal.TryParse(txtRefundAmt.Text.Trim(), out decimal refundAmt) || refundAmt < 0)
            {
                MessageBox.Show("退款金额必须是不小于0的数字！");
                return;
            }
            if (cmbPay.SelectedValue == null)
            {
                MessageBox.Show("请选择退款方式！");
                return;
            }
            decimal foregiftAmt = Cust.foregiftAmt.GetValueOrDefault();
            // totalAmt adds deposit and refund: a deposit of 20 with a refund of 5 sends 25, while
            // refundAmt is sent as a string.
            RefundCustCards refund = new RefundCustCards
            {
                cashierId = Data.posStaff.id,
                custId = Cust.id,
                foregiftAmt = foregiftAmt,
                gradeId = Cust.gradeId,
                payId = cmbPay.SelectedValue.ToString(),
                posId = "",
                rechargeNo = ApiHelp.GetBatchNoByDateTime(Data),
                refundAmt = refundAmt.ToString(),
                storeId = Data.posStore.id,
                storeSysCode = Data.posStore.storeSysCode,
                totalAmt = foregiftAmt + refundAmt
            };
            string jsonStr = new JsonFile<RefundCustCards>().GetJsonString(refund);
            string json = ApiHelp.SignedRequest(Data, "/custs/customer/refundCards", "", jsonStr);
            RetrunUpdateCustWrite returnJson = new JsonFile<RetrunUpdateCustWrite>().GetInstanceByStr(json);
            // A reply that does not parse, including an empty one, is treated as a connection
            // failure.
            if (returnJson == null)
            {
                MessageBox.Show("无法连接服务器，请检查网络！");
                return;
            }
            if (returnJson.code != "0")
            {
                MessageBox.Show(returnJson.msg);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
