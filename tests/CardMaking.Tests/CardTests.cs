/*
 * UI tests drive the member form through writing one card, batch writing, refunding, reading and
 * deciphering. After each action they check the key and data in the card file on the reader port,
 * and the server's issued list through Issued. Card re-reads the file on every access, so each
 * assertion sees the latest write. WaitFor covers the batch, whose server updates finish on
 * background threads after the click returns.
 */
using CardMaking.Entity;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CardMaking.Tests
{
    public class CardTests : UiTest
    {
        /// <summary>
        /// The file is parsed again on each access, so values are never cached between steps.
        /// </summary>
        private JObject Card => JObject.Parse(File.ReadAllText(CardFile));

        /// <summary>
        /// Members under 已发卡 on the server, custCode to chipCode.
        /// </summary>
        private Dictionary<string, string> Issued()
        {
            // Up to 100 issued members come back in one page; ToDictionary would throw on a
            // duplicate custCode.
            string json = ApiHelp.SignedRequest(Data, "/custs/customer/custPage", "?custParam=&isOpenCard=1&pageSize=100", null);
            return JObject.Parse(json)["records"].ToDictionary(m => (string)m["custCode"], m => (string)m["chipCode"]);
        }

        [Fact]
        public void WriteOneCardWritesItAndSendsTheChipCode()
        {
            FrmCustSelect form = OpenMembers();
            ChoosePort(form);
            LayCard("C0FFEE01");

            Assert.Equal(new[] { "写卡成功" }, WithDialogs(() => ClickCell(form, "10001", "WriteCard")));

            Assert.Equal(Secret, (string)Card["key"]);
            // Json.NET writes byte arrays as base64; the card number is decoded as ASCII with its
            // zero padding trimmed.
            Assert.Equal("10001", System.Text.Encoding.ASCII.GetString(Convert.FromBase64String((string)Card["data"]["CardNum"])).TrimEnd('\0'));
            Assert.Equal("C0FFEE01", Issued()["10001"]);
            // After 10001 is written, the default list is expected to drop it.
            Assert.Equal(new[] { "10002", "10003" }, Listed(form));
        }

        [Fact]
        public void WriteOneCardRefusesNoPortNoCardAWrittenCardAndAnIssuedMember()
        {
            FrmCustSelect form = OpenMembers();
            // No port has been chosen yet, so the port error comes before any card check.
            Assert.Equal(new[] { "串口打开失败!请检查设备是否已经连接!" }, WithDialogs(() => ClickCell(form, "10001", "WriteCard")));

            ChoosePort(form);
            Assert.Equal(new[] { "读卡失败，请将卡片放在读卡器的读卡区！" }, WithDialogs(() => ClickCell(form, "10001", "WriteCard")));

            // A card already keyed with Secret is refused as not new.
            LayCard("C0FFEE01", Secret);
            Assert.Equal(new[] { "读卡失败，请将新卡片放在读卡器的读卡区！" }, WithDialogs(() => ClickCell(form, "10001", "WriteCard")));

            LayCard("C0FFEE01");
            // Member 10004 is already issued to A1B2C3D4: clicking WriteCard shows nothing, and
            // both the blank card and the server record stay unchanged.
            Query(form, "", 1);
            Assert.Empty(WithDialogs(() => ClickCell(form, "10004", "WriteCard")));
            Assert.Equal(BlankKey, (string)Card["key"]);
            Assert.Equal("A1B2C3D4", Issued()["10004"]);
        }

        [Fact]
        public void BatchWriteAsksForANewCardForEachMemberAndStopsOnCancel()
        {
            FrmCustSelect form = OpenMembers();
            ChoosePort(form);
            LayCard("C0FFEE01");
            // C0FFEE01 is used by the first member, so each retry dialog lays C0FFEE02, then
            // C0FFEE03, before pressing Retry.
            int next = 2;

            List<Form> dialogs = new List<Form>();

            List<string> shown = WithDialogs(() => Click(form, "btnLastWriteCard_Click"), dialog =>
            {
                dialogs.Add(dialog);
                LayCard("C0FFEE0" + next++);
                Click(dialog, "btnRetry_Click");
            });

            Assert.Equal(new[] { "写卡成功" }, shown);
            // Two retry dialogs are expected, one each for 10002 and 10003.
            Assert.Equal(2, dialogs.OfType<FrmSend>().Count());
            // 4 issued = 10004, issued beforehand, plus the three cards written here.
            WaitFor(() => Issued().Count == 4);
            Assert.Equal("C0FFEE01", Issued()["10001"]);
            Assert.Equal("C0FFEE02", Issued()["10002"]);
            Assert.Equal("C0FFEE03", Issued()["10003"]);
        }

        [Fact]
        public void BatchWriteStopsWhenTheRetryIsCancelled()
        {
            FrmCustSelect form = OpenMembers();
            ChoosePort(form);
            LayCard("C0FFEE01");

            // Cancelling the first retry stops the batch, so only 10001 joins the already issued
            // 10004.
            List<string> shown = WithDialogs(() => Click(form, "btnLastWriteCard_Click"), dialog => Click(dialog, "btnCancel_Click"));

            Assert.Empty(shown);
            WaitFor(() => Issued().ContainsKey("10001"));
            Assert.Equal(new[] { "10001", "10004" }, Issued().Keys.OrderBy(k => k));
        }

        [Fact]
        public void ReturnCardRefundsOnTheServerAndClearsTheMembersCard()
        {
            FrmCustSelect form = OpenMembers();
            ChoosePort(form);
            Query(form, "", 1);
            // The card's chip matches 10004's chip code, and its key is the written secret.
            LayCard("A1B2C3D4", Secret);
            List<string> payNames = null;

            List<string> shown = WithDialogs(() => ClickCell(form, "10004", "refundCards"), dialog =>
            {
                payNames = Find<ComboBox>(dialog, "cmbPay").Items.Cast<PayMaster>().Select(p => p.payName).ToList();
                // "abc" is refused with a message; "5" is then accepted with no further message.
                Find<TextBox>(dialog, "txtRefundAmt").Text = "abc";
                Click(dialog, "btnOK_Click");
                Find<TextBox>(dialog, "txtRefundAmt").Text = "5";
                Click(dialog, "btnOK_Click");
            });

            Assert.Equal(new[] { "现金", "微信" }, payNames);
            Assert.Equal(new[] { "退款金额必须是不小于0的数字！" }, shown);
            // The refunded card is expected to be cleared: no data, and the key is back to the one
            // a blank card is laid with.
            Assert.Equal(JTokenType.Null, Card["data"].Type);
            Assert.Equal(BlankKey, (string)Card["key"]);
            Assert.False(Issued().ContainsKey("10004"));
            Assert.Empty(Listed(form));
        }

        [Fact]
        public void ReturnCardLeavesAnotherMembersCardAlone()
        {
            FrmCustSelect form = OpenMembers();
            ChoosePort(form);
            Query(form, "", 1);
            // A different chip fails the member check; the unchanged key shows that the card was
            // not cleared.
            LayCard("C0FFEE09", Secret);

            List<string> shown = WithDialogs(() => ClickCell(form, "10004", "refundCards"), dialog => Click(dialog, "btnOK_Click"));

            Assert.Equal(new[] { "卡片不是该会员的卡！读卡器上的物理卡号为C0FFEE09" }, shown);
            Assert.Equal(Secret, (string)Card["key"]);
        }

        [Fact]
        public void ReadCardFindsTheMemberAmongIssuedCards()
        {
            FrmCustSelect form = OpenMembers();
            Assert.Equal(new[] { "串口打开失败!请检查设备是否已经连接!" }, WithDialogs(() => Click(form, "BtnFindCardClick")));
            ChoosePort(form);
            LayCard("A1B2C3D4", Secret);
            // A right key with no data gives the blank-card message.
            Assert.Equal(new[] { "空白卡，卡内没有会员数据！" }, WithDialogs(() => Click(form, "BtnFindCardClick")));

            CustrecordsData cust = new CustrecordsData { custCode = "10004", custName = "赵敏", memberEndDate = "2027-06-30" };
            // Writes 10004's data straight through the device, bypassing the form; InitPass must
            // match the blank card's key, or CreateCard refuses it.
            LayCard("A1B2C3D4");
            WordCard.CardInfo card = ModelHelper.GetSendData(cust, Data.xfjCardSecret);
            card.InitPass = SysConfig.GetInstance().MakeCardPsw;
            new WordCard.SerialPortDevice { PortName = Port }.CreateCard(card);

            Assert.Empty(WithDialogs(() => Click(form, "BtnFindCardClick")));

            // A card found on the reader is expected to fill the search box, set cmbType to index
            // 1 and list only that member.
            Assert.Equal("10004", Find<TextBox>(form, "txtCustCodeName").Text);
            Assert.Equal(1, Find<ComboBox>(form, "cmbType").SelectedIndex);
            Assert.Equal(new[] { "10004" }, Listed(form));
        }

        [Fact]
        public void CtrlDeleteDeciphersAWrittenCardBackToBlank()
        {
            FrmCustSelect form = OpenMembers();
            LayCard("C0FFEE01", Secret);

            // Ctrl+Delete opens the deciphering dialog. The first click fails without a port, the
            // second clears the card, and the third fails because the key is now the blank one.
            List<string> shown = WithDialogs(() => Call(form, "FrmCustSelectKeyDown", form, new KeyEventArgs(Keys.Control | Keys.Delete)), dialog =>
            {
                Click(dialog, "btnDeciphering_Click");
                ChoosePort(dialog);
                Click(dialog, "btnDeciphering_Click");
                Click(dialog, "btnDeciphering_Click");
                dialog.Close();
            });

            Assert.Equal(new[] { "串口打开失败!请检查设备是否已经连接!", "解密成功", "卡片密钥与消费机解密密码不符，无法清除卡片！" }, shown);
            Assert.Equal(BlankKey, (string)Card["key"]);
            Assert.Equal(JTokenType.Null, Card["data"].Type);
        }

        /// <summary>
        /// Waits until the batch's background threads have sent their updates to the server and
        /// their reloads have ended: no waiting box for a second.
        /// </summary>
        private static void WaitFor(Func<bool> sent)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 100 ms and needs 10 quiet polls in a row, about one second, giving up
            // after 15 seconds. Any poll where sent() is false or a FrmWaiting is open resets the
            // count to 0.
            for (int quiet = 0; quiet < 10 && watch.Elapsed.TotalSeconds < 15;)
            {
                // Pumping messages lets the form's background completions and reloads run while
                // the test thread waits.
                Application.DoEvents();
                Thread.Sleep(100);
                quiet = sent() && !OpenForms().OfType<FrmWaiting>().Any() ? quiet + 1 : 0;
            }
            // Fails the test if the condition still does not hold at the timeout.
            Assert.True(sent());
        }
    }
}
