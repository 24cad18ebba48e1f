/*
 * Drives the add-member dialog through three saves. The first lacks a mobile number, and the
 * second uses a code that already exists. The third, with the code cleared and grade index 1, is
 * expected to save and reload the list with the new member as 10005.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace CardMaking.Tests
{
    public class AddMemberTests : UiTest
    {
        [Fact]
        public void AddsAMemberThatTheReloadedListShowsAfterRefusingBadInput()
        {
            FrmCustSelect form = OpenMembers();

            List<string> shown = WithDialogs(() => Click(form, "btnAddCust_Click"), dialog =>
            {
                Find<TextBox>(dialog, "txtCustName").Text = "孙悟空";
                Click(dialog, "btnSave_Click");
                Find<TextBox>(dialog, "txtCustMobile").Text = "13900000009";
                Find<TextBox>(dialog, "txtCustCode").Text = "10001";
                Click(dialog, "btnSave_Click");
                // Clearing the code is the accepted case; the expected list shows the new member
                // under 10005.
                Find<TextBox>(dialog, "txtCustCode").Text = "";
                Find<ComboBox>(dialog, "cmbGrade").SelectedIndex = 1;
                Click(dialog, "btnSave_Click");
            });

            // Only two messages are expected, so the successful third save shows none.
            Assert.Equal(new[] { "会员姓名和手机号不能为空！", "会员卡号已存在" }, shown);
            Assert.Equal(new[] { "10001", "10002", "10003", "10005" }, Listed(form));
            Assert.Equal("孙悟空", form.CustData.Find(c => c.custCode == "10005").custName);
            // Grade index 1 in the combo box is expected to be saved as gradeId "2".
            Assert.Equal("2", form.CustData.Find(c => c.custCode == "10005").gradeId);
        }
    }
}
