/*
 * Runs the SimCards library end to end on loopback. Rig starts a StandInBoard and then a mother
 * board on the same host port and owner, and the tests check the manager's events and lookups or
 * the lines the board records through WaitFor and Lines. Each test takes its own host port, from
 * 30001 to 30009, so one test's sockets cannot collide with the next. SimCardsMger is used
 * statically, so each test removes its event handlers in a finally block, and every rig ends with
 * SimCardsMger.Close. Two tests use no board at all and only check that no exception escapes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using SimCardBoard;
using SimCards;
using SimDefinitions;
using Xunit;

namespace RalmeRo.Tests.SimCards
{
    /// <summary>
    /// Each job of the SimCards library against the stand-in board on loopback.
    /// </summary>
    public class SimCardsJobsTests
    {
        private const string Ip = "127.0.0.10";

        private sealed class Rig : IDisposable
        {
            public readonly StandInBoard Board;
            public readonly SimCardMother Mother;

            public Rig(int iPort, string sDaughters)
            {
                // The instance is discarded, so it is built only for what its constructor does;
                // the ADC test makes the same call before creating its mother.
                new SimCardsMger();
                Board = new StandInBoard(Ip, iPort, "01A2", "MCP", sDaughters) { Output = null };
                // Same host port and owner as the board above, so the mother receives on the port
                // this board sends to.
                Mother = SimCardsMger.CreateMotherBoard(iPort, "MCP");
                // Called synchronously here. The ADC test runs it on a task because that test
                // sends the mother telegram itself afterwards; here the board created first has to
                // supply it.
                Assert.True(Mother.AsyncReceiveInputs());
            }

            /// <summary>
            /// Closes the manager, which frees the host port (see Close_ReleasesThePorts), before
            /// stopping the board.
            /// </summary>
            public void Dispose()
            {
                SimCardsMger.Close();
                Board.Dispose();
            }
        }

        /// <summary>
        /// Polls up to 150 times, 20 ms apart, for about 3 s, then tests once more, so a condition
        /// that turns true during the last wait still passes.
        /// </summary>
        private static bool Until(Func<bool> cond)
        {
            for (int i = 0; i < 150 && !cond(); i++) Thread.Sleep(20);
            return cond();
        }

        [Fact]
        public void Scan_FindsMotherBoardAndItsDaughters()
        {
            var dens = new List<string>();
            // The list is locked on both sides because the handler may run on a different thread
            // than the test.
            EventHandler<DaughterEventArgs> onDaughter = (s, e) => { lock (dens) dens.Add(e.Den); };
            SimCardsMger.DaughterConnected += onDaughter;
            try
            {
                using (var rig = new Rig(30001, "do1,do2,servo,disp1,disp2,adc,di1"))
                {
                    Assert.True(Until(() => { lock (dens) return dens.Count == 7; }));
                    // Each daughter's den is the mother's den 01A2 plus its kind: do1 becomes
                    // OUT1, disp2 becomes DISPLAY2 and di1 becomes IN1. The dens are compared
                    // sorted, so arrival order does not matter.
                    Assert.Equal(new[] { "01A2-ADC", "01A2-DISPLAY1", "01A2-DISPLAY2", "01A2-IN1", "01A2-OUT1", "01A2-OUT2", "01A2-SERVO" },
                                 dens.OrderBy(d => d));
                    SimCardMother found = SimCardsMger.FindByOwner("MCP");
                    Assert.Equal("01A2", found.Den);
                    Assert.Equal(Ip, found.GetIP());
                    Assert.IsType<DisplaysDaughter>(SimCardsMger.Find("01A2-DISPLAY2"));
                }
            }
            finally { SimCardsMger.DaughterConnected -= onDaughter; }
        }

        [Fact]
        public void AdcTelegramBeforeTheMotherTelegram_StillConnectsTheAdcDaughter()
        {
            var dens = new List<string>();
            EventHandler<DaughterEventArgs> onDaughter = (s, e) => { lock (dens) dens.Add(e.Den); };
            SimCardsMger.DaughterConnected += onDaughter;
            new SimCardsMger();
            SimCardMother mother = SimCardsMger.CreateMotherBoard(30009, "MCP");
            try
            {
                // The test plays the board itself: a socket bound to the board's address and port
                // sends hand-made telegrams to the mother's host port.
                using (var board = new UdpClient(new IPEndPoint(IPAddress.Parse(Ip), StandInBoard.BoardPort)))
                {
                    var host = new IPEndPoint(IPAddress.Loopback, 30009);
                    // The ADC daughter's telegram (source 3) first, then the mother's with the ADC bit.
                    byte[] adc = new byte[30], mb = new byte[28];
                    // Byte 4 is the source: 3 here and 0 in the mother's telegram, whose byte 5 is
                    // 1 << 5, or 32. Both telegrams share their first four bytes and are zero
                    // after the bytes shown.
                    new byte[] { 0x53, 0x43, 0x01, 0xA2, 3 }.CopyTo(adc, 0);
                    new byte[] { 0x53, 0x43, 0x01, 0xA2, 0, 1 << 5 }.CopyTo(mb, 0);
                    // Started on a task before any telegram is sent; its result is read only after
                    // the mother telegram goes out.
                    Task<bool> receiving = Task.Run(() => mother.AsyncReceiveInputs());
                    // The ADC telegram is resent on every poll until the mother has registered the
                    // ADC daughter, so one telegram sent before the mother is receiving does not
                    // fail the test.
                    Assert.True(Until(() => { board.Send(adc, adc.Length, host); return mother.FindDaughter(SimCardBoardID.AnalogInputsID) != null; }));
                    board.Send(mb, mb.Length, host);
                    Assert.True(receiving.Result);
                    // The daughter was already found before the mother telegram, yet
                    // DaughterConnected must have fired exactly once, for the ADC daughter.
                    Assert.True(Until(() => { lock (dens) return dens.SequenceEqual(new[] { "01A2-ADC" }); }));
                }
            }
            finally
            {
                SimCardsMger.DaughterConnected -= onDaughter;
                SimCardsMger.Close();
            }
        }

        [Fact]
        public void DigitalInputChanges_RaiseEventsWithTheirInputNumbers()
        {
            var changes = new List<InputsEventArgs>();
            // Reports flagged IsInitialSnapshot are dropped, so only the changes made below are
            // counted.
            EventHandler<InputsEventArgs> onInputs = (s, e) => { if (!e.IsInitialSnapshot) lock (changes) changes.Add(e); };
            SimCardsMger.DigInputsChanged += onInputs;
            try
            {
                using (var rig = new Rig(30002, "di1"))
                {
                    Assert.True(Until(() => rig.Mother.FindDaughter(SimCardBoardID.DInputID1) != null));
                    Thread.Sleep(300);
                    // Input 40 goes on the mother itself and input 3 on the IN1 daughter, so one
                    // change event is expected for each den.
                    rig.Board.SetInput("mb", 40, true);
                    rig.Board.SetInput("di1", 3, true);
                    Assert.True(Until(() => { lock (changes) return changes.Count >= 2; }));
                    // Single fails the test if a den raised a second change event, and below if an
                    // event carries more than one changed input.
                    InputsEventArgs mother = changes.Single(e => e.Den == "01A2");
                    InputsEventArgs daughter = changes.Single(e => e.Den == "01A2-IN1");
                    Assert.Equal(40, mother.GetChangedInputs.Single().SC_Pin.IOPinNo);
                    Assert.True(mother.GetChangedInputs.Single().SC_Pin.State);
                    Assert.Equal(3, daughter.GetChangedInputs.Single().SC_Pin.IOPinNo);
                }
            }
            finally { SimCardsMger.DigInputsChanged -= onInputs; }
        }

        [Fact]
        public void AnalogValues_ArriveFromMotherAndAdcDaughter()
        {
            var dens = new List<string>();
            EventHandler<InputsEventArgs> onAnalog = (s, e) => { lock (dens) dens.Add(e.Den); };
            SimCardsMger.AnalogInputsChanged += onAnalog;
            try
            {
                using (var rig = new Rig(30003, "adc"))
                {
                    rig.Mother.AnalogInputsActivated = true;
                    rig.Board.SetAnalog("mb", 0, 300);
                    rig.Board.SetAnalog("mb", 1, 1000);
                    // Pot 1 is set last, so once it reads 1000, pot 0's 300 is checked without
                    // waiting.
                    Assert.True(Until(() => rig.Mother.GetPotVal(1) == 1000));
                    Assert.Equal(300, rig.Mother.GetPotVal(0));
                    // Only mother pots were set, yet the ADC daughter must also raise
                    // AnalogInputsChanged.
                    Assert.True(Until(() => { lock (dens) return dens.Contains("01A2") && dens.Contains("01A2-ADC"); }));
                }
            }
            finally { SimCardsMger.AnalogInputsChanged -= onAnalog; }
        }

        [Fact]
        public void DigitalOutputsAndPulses_ReachTheBoard()
        {
            using (var rig = new Rig(30004, "do1"))
            {
                Assert.True(Until(() => SimCardsMger.Find("01A2-OUT1") != null));
                rig.Mother.SendDigOut(5, true);
                Assert.True(rig.Board.WaitFor("mother outputs on: 5"));
                // The second argument is the pulse length in milliseconds, as the 1 ms pulses
                // below also use. Output 7 joins 5 for 50 ms, then the board's last line, prefixed
                // by the owner MCP, is back to 5 alone.
                rig.Mother.SendShortCmd(7, 50);
                Assert.True(rig.Board.WaitFor("mother outputs on: 5,7"));
                Assert.True(Until(() => rig.Board.Lines.Last() == "MCP mother outputs on: 5"));
                ((DigOutputsDaughter)SimCardsMger.Find("01A2-OUT1")).SendDigOut(64, true);
                // The daughter's own output 64, the top of the 1 to 64 range, shows under OUT1.
                Assert.True(rig.Board.WaitFor("OUT1 outputs on: 64"));
            }
        }

        /// <summary>
        /// Pulses on one output from several callers: a new pulse often replaces one that has just
        /// finished and disposed its source.
        /// </summary>
        [Fact]
        public void OverlappingPulsesOnOneOutput_DoNotThrow()
        {
            // Built directly on host port 1150 with no board behind it. The test passes if
            // Parallel.For, which rethrows worker exceptions as an AggregateException, returns.
            var mother = new SimCardMother(1150, "MCP");
            var daughter = new DigOutputsDaughter(mother, SimCardBoardID.DigOutputsID1);
            // Four workers each make 20000 rounds, alternating pulse lengths 0 and 1 on output 7
            // of both boards, for 160000 pulses in all.
            Parallel.For(0, 4, t =>
            {
                for (int i = 0; i < 20000; i++)
                {
                    mother.SendShortCmd(7, i % 2);
                    daughter.SendShortCmd(7, i % 2);
                }
            });
        }

        [Fact]
        public void ClosingAsPulsesEnd_DoesNotThrow()
        {
            // The close comes as the 1 ms pulses end, when some have already released their source.
            for (int i = 0; i < 200; i++)
            {
                var mother = new SimCardMother(1150, "MCP");
                var daughter = new DigOutputsDaughter(mother, SimCardBoardID.DigOutputsID1);
                // Covers 64 outputs on each board, so each round makes 128 pulses.
                for (int iOut = 1; iOut <= 64; iOut++)
                {
                    mother.SendShortCmd(iOut, 1);
                    daughter.SendShortCmd(iOut, 1);
                }
                Thread.Sleep(1);
                mother.Close();
                daughter.Dispose();
            }
        }

        [Fact]
        public void SevenSegmentTextAndBrightness_ReachTheBoard()
        {
            using (var rig = new Rig(30005, "disp1,pwm"))
            {
                // Waits until the display daughter is found and the mother reports backlight PWM
                // on channel 1, with pwm among the daughters.
                Assert.True(Until(() => SimCardsMger.Find("01A2-DISPLAY1") != null && rig.Mother.SupportsBacklightPwm(1)));
                rig.Mother.SendDisplays(1, "1234");
                // Text for group 1 shows as digits 1-8, padded with spaces to eight characters,
                // with brightness 8 though no brightness was sent.
                Assert.True(rig.Board.WaitFor("mother displays 1-8 \"1234    \" brightness 8"));
                var display = (DisplaysDaughter)SimCardsMger.Find("01A2-DISPLAY1");
                // Position 9 selects the second group, 9-16; the brightness of 12 sent next is
                // expected in the same line as this text.
                display.SendDisplays(9, "42");
                display.SendBrightness(12);
                Assert.True(rig.Board.WaitFor("DISPLAY1 displays 9-16 \"42      \" brightness 12"));
                // The arguments are level, then channel: 100 on channel 1.
                rig.Mother.SetBacklightBrightness(100, 1);
                Assert.True(rig.Board.WaitFor("mother backlight channel 1 level 100"));
            }
        }

        [Fact]
        public void Servos_Move()
        {
            using (var rig = new Rig(30006, "servo"))
            {
                Assert.True(Until(() => SimCardsMger.Find("01A2-SERVO") != null));
                // Only servo 10 is set; the board's line shows its neighbours 9 and 11 still at 0.
                SimCardsMger.SendServo_AllBoards(ServoNo.Servo10, 200);
                Assert.True(rig.Board.WaitFor("SERVO servos 9=0 10=200 11=0"));
            }
        }

        [Fact]
        public void Close_ReleasesThePorts()
        {
            using (var rig = new Rig(30007, ""))
            {
                // Closed here, and closed again by the rig's Dispose, so a second Close must not
                // fail.
                SimCardsMger.Close();
                Assert.Empty(SimCardsMger.MotherBoardsList);
                // Binding the same port on any address throws a SocketException if the mother
                // still holds it.
                using (new UdpClient(new IPEndPoint(IPAddress.Any, 30007))) { }
            }
        }

        /// <summary>
        /// SendAllDisp keeps each group's own digits, not group 1's.
        /// </summary>
        [Fact]
        public void SendAllDisp_KeepsEachGroupsOwnDigits()
        {
            using (var rig = new Rig(30008, "disp1"))
            {
                Assert.True(Until(() => SimCardsMger.Find("01A2-DISPLAY1") != null));
                var display = (DisplaysDaughter)SimCardsMger.Find("01A2-DISPLAY1");
                rig.Mother.SendDisplays(1, "1");
                rig.Mother.SendDisplays(9, "3");
                // Group 1 holds 1 and group 9 holds 3. After SendAllDisp, group 9 must still start
                // with its own 3, first through the mother and then through the daughter.
                rig.Mother.SendAllDisp(0, true, true);
                Assert.True(rig.Board.WaitFor("mother displays 9-16 \"3. . . . . . . .\""));
                display.SendDisplays(1, "1");
                display.SendDisplays(9, "3");
                display.SendAllDisp(0, true, true);
                Assert.True(rig.Board.WaitFor("DISPLAY1 displays 9-16 \"3. . . . . . . .\""));
            }
        }
    }
}
