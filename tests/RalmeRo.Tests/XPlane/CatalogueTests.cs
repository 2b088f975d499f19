/*
 * Checks ZiboDataRefs catalogue entries by their dataref path and their units, and that a
 * StringDataRefElement shortens its text when a NUL is written inside it.
 */
using XPGartevoConnector;
using Xunit;

namespace RalmeRo.Tests.XPlane
{
    public class CatalogueTests
    {
        [Fact]
        public void Com3FrequencyEntriesReadTheirOwnUnit()
        {
            Assert.EndsWith("stdby_freq_kHz", ZiboDataRefs.B738_comm_com3_stdby_freq_kHz.DataRef);
            Assert.EndsWith("stdby_freq_MHz", ZiboDataRefs.B738_comm_com3_stdby_freq_MHz.DataRef);
            Assert.EndsWith("act_freq_kHz", ZiboDataRefs.B738_comm_com3_act_freq_kHz.DataRef);
            Assert.EndsWith("act_freq_MHz", ZiboDataRefs.B738_comm_com3_act_freq_MHz.DataRef);
        }

        [Fact]
        public void Gen2PositionReadsTheGen2SwitchPosition()
        {
            Assert.Equal("laminar/B738/electrical/gen2_pos", ZiboDataRefs.B738_electrical_gen2_pos.DataRef);
        }

        [Fact]
        public void SpdRefUnitsAreFloat()
        {
            Assert.Equal("float", ZiboDataRefs.B738_toggle_switch_spd_ref.Units);
        }

        [Fact]
        public void StringThatGetsShorterDropsItsOldTail()
        {
            StringDataRefElement oTail = new StringDataRefElement() { StringLenght = 6 };
            string sLast = null;
            oTail.OnValueChange += (s, v) => sLast = v;
            for (int i = 0; i < 6; i++)
                oTail.Update(i, "N737AB"[i]);
            // A NUL at index 2 ends the string, so the value raised keeps only N7 and drops the
            // old tail.
            oTail.Update(2, '\0');
            Assert.Equal("N7", sLast);
        }
    }
}
