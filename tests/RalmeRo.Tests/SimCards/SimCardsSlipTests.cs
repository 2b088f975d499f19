/*
 * Checks small parts of SimCards without any board: the Gartevo simulator picked by a mother's
 * host port, the connector that an input number maps to, and finding a changed pin again by its
 * input number.
 */
using SimCards;
using SimDefinitions;
using Xunit;

namespace RalmeRo.Tests.SimCards
{
    public class SimCardsSlipTests
    {
        [Fact]
        public void HostPorts1160And1170_SelectTheirSimulator()
        {
            Assert.Equal(GartevoSim.GartevoSNArenal, new SimCardMother(1160, "MCP").GartevoSimulator);
            Assert.Equal(GartevoSim.GartevoVVerdes, new SimCardMother(1170, "MCP").GartevoSimulator);
        }

        [Fact]
        public void GetConnID_PutsInput32OnTheFirstConnector()
        {
            // On SC64DI_IF500 the first connector ends at input 32, so input 33 starts the second.
            var e = new InputsEventArgs("127.0.0.10", "MCP", "01A2-IN1", SimCardBoardID.SC64DI_IF500);
            Assert.Equal(BoardConnID.DI_IO1, e.GetConnID(32));
            Assert.Equal(BoardConnID.DI_IO2, e.GetConnID(33));
        }

        [Fact]
        public void FindInput_FindsTheChangedInputByItsNumberWithItsState()
        {
            var e = new InputsEventArgs("127.0.0.10", "MCP", "01A2", SimCardBoardID.MotherID);
            // Connector pin 11 carries input 9.
            e.AddInput(new BoardPin(11, PinType.PIN_OUT, true), SimCardBoardID.MotherID);
            DigInput input = e.FindInput(9);
            Assert.NotNull(input);
            Assert.True(input.Value);
        }
    }
}
