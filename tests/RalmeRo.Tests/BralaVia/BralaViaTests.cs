/*
 * Unit tests for the component model. Each test builds a component from an msComponent definition,
 * whose subtype picks the pin layout, and then drives it through SetPinState, SetState or the
 * IO-pin methods. The tests then check the pins, the raised events and the lookups. Pins renders a
 * whole layout as one string so it can be compared in a single assertion. The CompMger test fills
 * the shared static CompsList and empties it again, and a small Connector subclass gives access to
 * the connector's bit-level pin state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BralaVia;
using BralaVia.Connectors;
using SimDefinitions;
using Xunit;

namespace RalmeRo.Tests.BralaVia
{
    public class BralaViaTests
    {
        /// <summary>
        /// Every definition uses ID CompDen.NN; a null subtype gives the plain model, while
        /// Display7Seg and Annunciator tests pass a subtype enum to choose a layout.
        /// </summary>
        private static msComponent Def(Enum subtype = null) => new msComponent { ID = CompDen.NN, SubypeId = subtype };

        /// <summary>
        /// Pins are written as "number:den" in PinsList order, e.g. a PushButton gives "1:COM
        /// 2:N_O".
        /// </summary>
        private static string Pins(Component comp) => string.Join(" ", comp.PinsList.Select(p => p.PinNo + ":" + p.Den));

        [Fact]
        public void PushButton_RaisesEventOnlyOnPinChange()
        {
            var button = new PushButton(Def());
            var events = new List<CompEventArgs>();
            button.PushButtonChangedEvent += (s, e) => events.Add((CompEventArgs)e);

            // Only the first call changes a pin: the repeat finds N_O already true and A is not
            // one of the button's pins, so exactly one event is expected.
            button.SetPinState(CompPinDen.N_O, true);
            button.SetPinState(CompPinDen.N_O, true);
            button.SetPinState(CompPinDen.A, true);

            Assert.Single(events);
            Assert.Same(button, events[0].Comp);
            Assert.Equal((short)ElemType.PushButton, events[0].CompType);
            Assert.True(button.FindPinByDen(CompPinDen.N_O).State);
            Assert.Equal("1:COM 2:N_O", Pins(button));
        }

        [Fact]
        public void Display7Seg_PinsFollowTheModelsLayout()
        {
            var display = new Display7Seg(Def(Display7SegType.SC39_COMM_LL));
            Assert.Equal(CompType.Display7Seg, display.Type);
            Assert.Equal("1:C 2:D 3:G 4:Dd 5:F 6:P1 7:E 8:P3 9:P2 10:A 11:GND 12:P", Pins(display));

            // SC36_CUF lists P twice, as pins 1 and 6; FindPinByDen returns the first match, pin
            // 1.
            var single = new Display7Seg(Def(Display7SegType.SC36_CUF));
            Assert.Equal("1:P 2:A 3:F 4:C 5:D 6:P 7:G 8:Dd 9:E 10:GND", Pins(single));
            Assert.Equal(1, single.FindPinByDen(CompPinDen.P).PinNo);

            // Both NoType and a subtype from another enum (AnnType) produce no pins at all.
            Assert.Empty(new Display7Seg(Def(Display7SegType.NoType)).PinsList);
            Assert.Empty(new Display7Seg(Def(AnnType.AR_24H)).PinsList);
        }

        [Fact]
        public void Display7Seg_SetStateKeepsTheText()
        {
            var display = new Display7Seg(Def(Display7SegType.SC39_COMM_7_DIGITS));
            display.SetState("118.00");
            Assert.Equal("118.00", display.DisplayValue);
            // A null text is kept as an empty string, not as null.
            display.SetState(null);
            Assert.Equal(string.Empty, display.DisplayValue);
        }

        [Fact]
        public void Annunciator_AR24HHasASecondCom()
        {
            var plain = new Annunciator(Def());
            var ar24h = new Annunciator(Def(AnnType.AR_24H));

            Assert.Equal("1:AnnCom 2:AnnAlm", Pins(plain));
            // AR_24H repeats AnnCom as a third pin; GetText on a plain annunciator returns null.
            Assert.Equal("1:AnnCom 2:AnnAlm 3:AnnCom", Pins(ar24h));
            Assert.Null(plain.GetText());
        }

        [Fact]
        public void Rele_PinStateAndActiveLowOnPin()
        {
            var relay = new Rele(Def());
            Assert.Equal(CompType.Rele, relay.Type);
            Assert.Equal("1:COIL 2:COM", Pins(relay));

            // A pin at false is ON (ConsC._ON); with every pin at true, COM is returned.
            Assert.Equal(CompPinDen.COIL, relay.FindPinON().Den);
            relay.SetPinState(CompPinDen.COIL, true);
            Assert.Equal(CompPinDen.COM, relay.FindPinON().Den);
            relay.SetPinState(CompPinDen.COM, true);
            Assert.Equal(CompPinDen.COM, relay.FindPinON().Den);
            // FindPin takes the pin number, so pin 1 is COIL, which was set true above.
            Assert.True(relay.FindPin(1).State);
        }

        [Fact]
        public void Potenciometer_PinsInAddOrder()
        {
            var pot = new Potenciometer(Def());
            Assert.Equal(CompClass.ClassB, pot.Class);
            Assert.Equal("1:COM 2:W 3:B", Pins(pot));
            // FindPinIndex gives the zero-based list position, so pin number 3 (B) is at index 2;
            // an unknown number gives -1 from FindPinIndex and null from FindPin.
            Assert.Equal(2, pot.FindPinIndex(3));
            Assert.Equal(-1, pot.FindPinIndex(4));
            Assert.Null(pot.FindPin(4));
        }

        [Fact]
        public void Component_IOPinsAreUniquePerCardAndPin()
        {
            var button = new PushButton(Def());
            // IO pins are told apart by card ID and pin together: (10,5) and (11,5) differ by card
            // and are both added, while a repeat of (10,5) or a null is refused with false.
            Assert.True(button.AddIOPin(new SimCardPin(10, 5)));
            Assert.True(button.AddIOPin(new SimCardPin(11, 5)));
            Assert.False(button.AddIOPin(new SimCardPin(10, 5)));
            Assert.False(button.AddIOPin(null));

            Assert.Equal(2, button.IOPinsList.Count);
            // TryGetIOPin takes a list index: index 1 is the second pin added (card 11), and index
            // 2 is past the end, so it returns false and sets pin to null.
            Assert.True(button.TryGetIOPin(1, out SimCardPin pin));
            Assert.Equal(11, pin.SimCardID);
            Assert.False(button.TryGetIOPin(2, out pin));
            Assert.Null(pin);

            button.ClearIOPins();
            Assert.Empty(button.IOPinsList);
        }

        [Fact]
        public void Component_DisposeDropsPinsAndEvents()
        {
            var button = new PushButton(Def());
            int raised = 0;
            button.PushButtonChangedEvent += (s, e) => raised++;
            // The list taken before Dispose still holds two pins afterwards while PinsList is
            // empty, so the list handed out earlier is not cleared in place.
            IReadOnlyList<CompPin> before = button.PinsList;

            button.Dispose();
            // After Dispose the handler is no longer called, lookups return null and AddIOPin
            // refuses new pins.
            button.SetPinState(CompPinDen.N_O, true);

            Assert.Equal(0, raised);
            Assert.Empty(button.PinsList);
            Assert.Equal(2, before.Count);
            Assert.Null(button.FindPinByDen(CompPinDen.COM));
            Assert.False(button.AddIOPin(new SimCardPin(10, 1)));
        }

        [Fact]
        public void Component_ThrowingHandlerDoesNotStopTheOthers()
        {
            var button = new PushButton(Def());
            int raised = 0;
            // The first handler throws, yet SetPinState must not pass the exception on and the
            // second handler must still run.
            button.PushButtonChangedEvent += (s, e) => throw new InvalidOperationException();
            button.PushButtonChangedEvent += (s, e) => raised++;

            button.SetPinState(CompPinDen.COM, true);

            Assert.Equal(1, raised);
        }

        [Fact]
        public void CompMger_FindsByNumberAndType()
        {
            var button = new PushButton(Def()) { Number = 7 };
            var relay = new Rele(Def()) { Number = 8 };
            // CompsList is static and shared by all tests, so it is cleared before it is filled
            // and again in finally.
            CompMger.CompsList.Clear();
            CompMger.CompsList.AddRange(new Component[] { button, relay });
            try
            {
                // Find matches on Number and FindAll matches on Type; no match gives null or an
                // empty result.
                Assert.Same(relay, CompMger.Find(8));
                Assert.Null(CompMger.Find(9));
                Assert.Same(button, Assert.Single(CompMger.FindAll(CompType.PushButton)));
                Assert.Empty(CompMger.FindAll(CompType.Annunciator));
            }
            finally
            {
                CompMger.CompsList.Clear();
            }
        }

        private class TestConnector : Connector
        {
            /// <summary>
            /// The same count is passed for both numeric constructor arguments.
            /// </summary>
            public TestConnector(int ioPins) : base("J1", "test", ioPins, ioPins) { }
        }

        [Fact]
        public void Connector_PinStatesFromBitsAndBytes()
        {
            var conn = new TestConnector(4);
            conn.SetPinState(3, true);
            Assert.True(conn.GetPinState(3));
            Assert.False(conn.GetPinState(0));
            // With 4 pins, index 3 is the last valid one and index 4 throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => conn.GetPinState(4));

            // The byte is read bit by bit from the lowest bit: 0x05 is 0000 0101, so pins 0 and 2
            // are true. Index 7 now reads without throwing, so the byte array sets the range to
            // its 8 bits.
            conn.SetPinsState(new byte[] { 0x05 });
            Assert.True(conn.GetPinState(0));
            Assert.False(conn.GetPinState(1));
            Assert.True(conn.GetPinState(2));
            Assert.False(conn.GetPinState(7));

            var bits = new BitArray(2);
            // The BitArray is kept, not copied: a later SetPinState(1) shows up in bits. Looking
            // up pin number 1 still gives null and -1.
            conn.SetPinsState(bits);
            conn.SetPinState(1, true);
            Assert.True(bits[1]);
            Assert.Null(conn.FindPin(1));
            Assert.Equal(-1, conn.FindPinIndex(1));
        }
    }
}
