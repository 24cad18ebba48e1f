/*
 * Collects a new member's details, builds a CustAddMaster from the controls and posts it to
 * "/custs/customer/add" through ApiHelp.SignedRequest. The constructor must bind the three combo
 * boxes first, because save reads sex, grade id and card type from their SelectedValue. Data
 * supplies the store id and system code. A reply with code "0" closes the dialog with
 * DialogResult.OK. Otherwise a message is shown and the form stays open.
 */
using CardMaking.Entity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CardMaking
{
    /// <summary>
    /// 新增会员
    /// </summary>
    public partial class FrmCustAdd : Form
    {
        /// <summary>
        /// 登录信息
        /// </summary>
        public ReturnData Data { get; set; }

        public FrmCustAdd(ReturnData ReturnData, List<CustGrade> LstCustGrade)
        {
            InitializeComponent();
            Data = ReturnData;

            cmbSex.DataSource = new List<string> { "男", "女" };

            // Grade items must expose members named gradeName and id, since display and value are
            // bound by name.
            cmbGrade.DataSource = LstCustGrade;
            cmbGrade.DisplayMember = "gradeName";
            cmbGrade.ValueMember = "id";

            // SelectedValue becomes the key, "1" or "0", which save sends as custType while the
            // user sees the text.
            List<DictionaryEntry> dicType = new List<DictionaryEntry>
            {
                new DictionaryEntry("1", "会员卡"),
                new DictionaryEntry("0", "管理卡")
            };
            cmbCustType.DataSource = dicType;
            cmbCustType.DisplayMember = "value";
            cmbCustType.ValueMember = "key";
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // For a new record, id is left empty and status and allowRecharge are fixed at "1".
            // SelectedValue + "" turns a null selection, such as an empty grade list, into "".
            CustAddMaster cust = new CustAddMaster
            {
                id = "",
                custCode = txtCustCode.Text.Trim(),
                custName = txtCustName.Text.Trim(),
                custMobile = txtCustMobile.Text.Trim(),
                sex = cmbSex.SelectedValue + "",
                birthDay = dtpBirthDay.Value.ToString("yyyy-MM-dd"),
                addr = txtAddr.Text.Trim(),
                gradeId = cmbGrade.SelectedValue + "",
                custType = cmbCustType.SelectedValue + "",
                memberEndDate = dtpMemberEndDate.Value.ToString("yyyy-MM-dd"),
                status = "1",
                allowRecharge = "1",
                storeId = Data.posStore.id,
                storeSysCode = Data.posStore.storeSysCode
            };
            // The check runs after the object is built and covers only name and mobile, so an
            // empty card code still reaches the server.
            if (string.IsNullOrEmpty(cust.custName) || string.IsNullOrEmpty(cust.custMobile))
            {
                MessageBox.Show("会员姓名和手机号不能为空！");
                return;
            }
            string jsonStr = new JsonFile<CustAddMaster>().GetJsonString(cust);
            string json = ApiHelp.SignedRequest(Data, "/custs/customer/add", "", jsonStr);
            // A null parse is treated as no connection. Any code other than "0" shows the server's
            // msg.
            RetrunUpdateCustWrite returnJson = new JsonFile<RetrunUpdateCustWrite>().GetInstanceByStr(json);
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
            // OK tells the ShowDialog caller that the member was added.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
