/*
 * Runs the member window through its query box, card-state filter and row count, and reads the
 * codes listed in the grid. It also checks that the write buttons are disabled for rows that
 * already have a card. It checks that the port list is rebuilt with a leading empty choice plus
 * the machine's serial ports.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CardMaking.Tests
{
    public class MemberQueryTests : UiTest
    {
        [Fact]
        public void ListsMembersByTextAndCardState()
        {
            FrmCustSelect form = OpenMembers();
            // The first query on opening uses card state 0, which lists these three members and
            // not 10004.
            Assert.Equal(new[] { "10001", "10002", "10003" }, Listed(form));

            // Text matches against the member name as well as the code.
            Query(form, "李", 0);
            Assert.Equal(new[] { "10002" }, Listed(form));

            // Card state 1 lists only member 10004.
            Query(form, "1000", 1);
            Assert.Equal(new[] { "10004" }, Listed(form));

            // The count box caps how many rows a query returns.
            Find<TextBox>(form, "txtCount").Text = "2";
            Query(form, "", 0);
            Assert.Equal(new[] { "10001", "10002" }, Listed(form));
        }

        [Fact]
        public void IssuedCardsTurnTheWriteButtonsOff()
        {
            FrmCustSelect form = OpenMembers();
            DataGridView grid = Find<DataGridView>(form, "dgvCust");
            Assert.True(Find<Button>(form, "btnLastWriteCard").Enabled);
            Assert.True(((DataGridViewDisableButtonCell)grid.Rows[0].Cells["WriteCard"]).Enabled);

            // After switching to issued cards, both write buttons turn off while the refund button
            // stays on.
            Query(form, "", 1);

            Assert.False(Find<Button>(form, "btnLastWriteCard").Enabled);
            Assert.False(((DataGridViewDisableButtonCell)grid.Rows[0].Cells["WriteCard"]).Enabled);
            Assert.True(((DataGridViewDisableButtonCell)grid.Rows[0].Cells["refundCards"]).Enabled);
        }

        [Fact]
        public void RefreshPortsListsNoneAndTheSerialPorts()
        {
            FrmCustSelect form = OpenMembers();
            ComboBox ports = Find<ComboBox>(form, "cmbCom");
            // Clearing the data source forces the refresh to rebuild the list.
            ports.DataSource = null;

            Click(form, "labelRefreshClick");

            // Items are dictionary entries whose Value is the display text, led by the empty
            // choice.
            Assert.Equal(new[] { "无" }.Concat(SerialPort.GetPortNames()), ports.Items.Cast<System.Collections.DictionaryEntry>().Select(p => (string)p.Value));
            // The leading entry is selected, and its key is an empty string.
            Assert.Equal("", ports.SelectedValue);
        }
    }
}
