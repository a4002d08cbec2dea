/*
 * Checks the two key-map parsers. The base parser matches names in '#'-separated 'name&code'
 * entries. The FC parser fills its slots in the order the 'name&code&number' entries appear.
 */
using ControlSetControl;
using Xunit;

namespace AlnoZa.Tests
{
    public class ControlSetControlTests
    {
        [Fact]
        public void BaseParserReadsNamedKeys()
        {
            ControlSetControl.ControlSetControl panel = new ControlSetControl.ControlSetControl();
            // Empty and unknown entries are skipped and spaces around names are trimmed. A
            // repeated name keeps the later code, so P1 Coin ends as 6.
            panel.Parser("P1 Coin&5#P1 Start&1##Unknown&9# P1 Up &38#P1 Coin&6");
            Assert.Equal("6", panel.P1coin.keyCode);
            Assert.Equal("1", panel.P1start.keyCode);
            Assert.Equal("P1 Up", panel.P1up.keyName);
            Assert.Null(panel.P1down.keyCode);
        }

        [Fact]
        public void FcParserFillsSlotsInOrder()
        {
            FCControlSetControl panel = new FCControlSetControl();
            // The leading empty entries are skipped, and slots the text never reaches keep a null
            // code.
            panel.Parser("##Left&37&0#Up&38&1#Right&39&2");
            Assert.Equal("37", panel.P1left.keyCode);
            Assert.Equal("Left", panel.P1left.keyName);
            Assert.Equal("1", panel.P1up.number);
            Assert.Equal("39", panel.P1right.keyCode);
            Assert.Null(panel.P1down.keyCode);
        }
    }
}
