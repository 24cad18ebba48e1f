/*
 * Checks how member records become the byte fields written to a card, and several shared helpers.
 * These helpers turn the card password into bytes, report member updates, handle JSON files, build
 * batch numbers, convert tables and list files. Each check calls the static helper directly
 * against the data of the account the base class logged in with. The form's own packing is
 * compared with the helper's so the two stay in step.
 */
using CardMaking.Entity;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace CardMaking.Tests
{
    public class HelperTests : UiTest
    {
        [Fact]
        public void GetSendDataPacksTheMemberForTheCard()
        {
            CustrecordsData cust = new CustrecordsData { custCode = "10003", custName = "王小明同学", memberEndDate = "1970-01-02", gradeId = "2", ttlRecharge = 50.5m, password = "pw" };

            WordCard.CardInfo card = ModelHelper.GetSendData(cust, "17-34-51-68-85-102");

            // The code "10003" is padded with NUL bytes to a fixed eight ASCII bytes.
            Assert.Equal(Encoding.ASCII.GetBytes("10003\0\0\0"), card.CardNum);
            // The name is cut to its first four characters and encoded as GBK, giving eight bytes.
            Assert.Equal(Encoding.GetEncoding("GBK").GetBytes("王小明同"), card.CardName);
            // The date one day after 1970-01-01 packs as 86400 seconds in a four-byte unsigned
            // integer.
            Assert.Equal(86400u, System.BitConverter.ToUInt32(card.ExpirationTime, 0));
            // The digest text is 16 lowercase hex pairs joined by dashes.
            Assert.Matches("^([0-9a-f]{2}-){15}[0-9a-f]{2}$", card.TmpCardMd5);
            // The card field holds only the first 16 hex digits of the digest, with dashes
            // removed, as ASCII.
            Assert.Equal(Encoding.ASCII.GetBytes(card.TmpCardMd5.Replace("-", "").Substring(0, 16)), card.CardMd5);
            // The recharge total is scaled by 100, so 50.5 becomes 5050.
            Assert.Equal(5050m, card.Recharge);
            Assert.Equal("2", card.GradeId);
            Assert.Equal("pw", card.TmpPass);

            // This member has a one-character name and an empty end date.
            CustrecordsData shortName = new CustrecordsData { custCode = "10009", custName = "A", memberEndDate = "" };
            WordCard.CardInfo helperCard = ModelHelper.GetSendData(shortName, Data.xfjCardSecret);
            // The form's private GetSendData is called by reflection and takes no secret. It must
            // give the same digest as the helper given the logged-in secret.
            WordCard.CardInfo formCard = (WordCard.CardInfo)Call(OpenMembers(), "GetSendData", shortName);
            // A short Latin name is padded with NUL bytes to the same eight bytes.
            Assert.Equal(Encoding.ASCII.GetBytes("A\0\0\0\0\0\0\0"), formCard.CardName);
            // An empty end date yields four zero bytes rather than an error.
            Assert.Equal(new byte[4], formCard.ExpirationTime);
            Assert.Equal(new byte[4], helperCard.ExpirationTime);
            Assert.Equal(formCard.TmpCardMd5, helperCard.TmpCardMd5);
        }

        [Fact]
        public void MakeCardPswIsCutOrPaddedToSixAsciiBytesAndDefaultsToFF()
        {
            // The config is a shared singleton, so these writes stay visible to later tests in the
            // run.
            SysConfig config = SysConfig.GetInstance();
            config.Data.vXfjMakeCardPsw = "1234567";
            // Seven digits are cut to the first six.
            Assert.Equal(Encoding.ASCII.GetBytes("123456"), config.MakeCardPsw);
            config.Data.vXfjMakeCardPsw = "12";
            // Two digits are right-padded with '0' characters to six.
            Assert.Equal(Encoding.ASCII.GetBytes("120000"), config.MakeCardPsw);
            Assert.False(config.MakeCardPswIsNull);

            config.Data.vXfjMakeCardPsw = "";
            // An empty password becomes six 0xFF bytes and is flagged as null.
            Assert.Equal(new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff }, config.MakeCardPsw);
            Assert.True(config.MakeCardPswIsNull);

            // The logged-in card secret's dash-separated decimals parse to these six bytes.
            Assert.Equal(new byte[] { 17, 34, 51, 68, 85, 102 }, config.DeCardPsw);
        }

        [Fact]
        public void UpdateCustSendsTheChipCodeAndReportsAnUnknownMember()
        {
            Assert.True(ModelHelper.UpdateCust(new CustrecordsData { id = "1" }, "C0FFEE01", Data).success);
            // Id 99 is not among the seeded members, so the update fails with the server's
            // message.
            RetrunUpdateCustWrite unknown = ModelHelper.ExecuteMethod(new CustrecordsData { id = "99" }, new WordCard.CardInfo { chipCode = "C0FFEE02" }, Data);
            Assert.False(unknown.success);
            Assert.Equal("会员不存在", unknown.msg);
        }

        [Fact]
        public void JsonFileAndBatchNumbers()
        {
            JsonFile<LoginMaster> json = new JsonFile<LoginMaster>();
            // The file name is the type name plus ".dat".
            Assert.Equal("LoginMaster.dat", json.fileName);
            // Null properties are kept in the JSON output, in declaration order.
            Assert.Equal("{\"code\":null,\"codeType\":1,\"username\":\"a\",\"password\":null,\"uuid\":null}", json.GetJsonString(new LoginMaster { codeType = 1, username = "a" }));
            // Text that is not JSON, and empty text, give null instead of throwing.
            Assert.Null(json.GetInstanceByStr("not json"));
            Assert.Null(json.GetInstanceByStr(""));

            // The batch number is built from the logged-in store id 1001, a 17-digit group, a
            // 1-to-5-digit group and the suffix "-01".
            Assert.Matches(new Regex(@"^H-S1001-\d{17}-\d{1,5}-01$"), ApiHelp.GetBatchNoByDateTime(Data));

            DataTable table = new DataTable();
            table.Columns.Add("ttlRecharge", typeof(double));
            table.Rows.Add(12.5);
            // A double column is converted into the decimal property of the same name.
            Assert.Equal(12.5m, JsonFile<CustrecordsData>.TableToList(table)[0].ttlRecharge);

            Directory.CreateDirectory("files/sub");
            File.WriteAllText("files/a.txt", "");
            File.WriteAllText("files/sub/b.txt", "");
            string found = "";
            // The walk appends each full path followed by a newline into the ref string. Files
            // directly in a folder come before those in its subfolders, and the paths are joined
            // with a backslash.
            JsonFile<LoginMaster>.ForeachFile(Path.GetFullPath("files"), ref found);
            Assert.Equal(new[] { Path.GetFullPath("files") + "\\a.txt", Path.GetFullPath("files/sub") + "\\b.txt" },
                         found.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
