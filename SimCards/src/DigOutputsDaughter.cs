/*
 * Simulates a daughter card with 64 digital outputs by keeping the current output image in a
 * 64-bit array and sending it as a 28-byte UDP telegram through the mother board's shared client
 * and lock. Single-output writes change one bit, send the whole image and then raise
 * DigOutChanged, while bulk writes replace the image and raise no event. Short commands switch an
 * output on, wait, then switch it off, with at most one cancellable pulse per output kept in a
 * dictionary under its own lock. Disposing cancels pending pulses and blocks new ones.
 */
using SimDefinitions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Sockets;

namespace SimCards
{
    public class DigOutputsDaughter : SimCardDaughter
    {
        /// <summary>
        /// Guards the pulse dictionary and mbClosing; no send happens while it is held, so pulse
        /// bookkeeping does not wait on the network.
        /// </summary>
        private readonly object moOutputPulseSync = new object();
        /// <summary>
        /// Maps output number 1–64 to the token source of its running pulse; a new pulse on the
        /// same output replaces and cancels the old entry.
        /// </summary>
        private readonly Dictionary<int, CancellationTokenSource> moOutputPulseCancellations = new Dictionary<int, CancellationTokenSource>();
        /// <summary>
        /// Set by CancelOutputPulses; afterwards StartShortCommand refuses new pulses and returns
        /// 0.
        /// </summary>
        private bool mbClosing;
        public BitArray CuDigOutputsBits { get; set; }
        /// <summary>
        /// Copy of the image taken just before each send, so it holds the state before the latest
        /// change.
        /// </summary>
        public BitArray PrevDigOutputsBits { get; set; }

        public event EventHandler<OutputEventArgs> DigOutChanged;

        //constructor
        public DigOutputsDaughter(SimCardMother oSC, SimCardBoardID iID) : base(oSC)
        {
            BoardConnector oConn = null;

            ID = iID;
            // Any other ID leaves Den unset, and FullDen is then only the prefix.
            switch (ID)
            {
                case SimCardBoardID.DIG_OUTPUTS1_ID:
                    Den = oSC.Den + "-OUT1";
                    break;

                case SimCardBoardID.DIG_OUTPUTS2_ID:
                    Den = oSC.Den + "-OUT2";
                    break;
            }

            FullDen = "SC64DO-" + Den;

            CuDigOutputsBits = new BitArray(64);  //64 bits, all false
            PrevDigOutputsBits = new BitArray(64);
            BoardConnectorsList = new List<BoardConnector>();
            //add first digital outputs connector
            oConn = new BoardConnector(BoardConnID.CON_DIG_OUTPUT_1, "DO1", "64 Digital Outputs", BoardConnType.CON_DIGITAL, 40);
            BoardConnectorsList.Add(oConn);

            //add second digital outputs connector
            oConn = new BoardConnector(BoardConnID.CON_DIG_OUTPUT_2, "DO2", "64 Digital Outputs", BoardConnType.CON_DIGITAL, 40);
            BoardConnectorsList.Add(oConn);
        }

        /// <summary>
        /// Nothing is cached here: every output telegram carries the whole output image.
        /// </summary>
        internal void InvalidateOutputStateCache()
        {
        }

        /// <summary>
        /// Output numbers are 1-based, so 0 and 65 are rejected.
        /// </summary>
        private static bool IsValidOutputNumber(int iOutNr)
        {
            return iOutNr >= 1 && iOutNr <= 64;
        }

        /// <summary>
        /// Pads or cuts the input to the 10 image bytes a telegram carries: 8 bytes gain two zero
        /// bytes, 12 bytes lose the last two, and null gives all zeros.
        /// </summary>
        private static byte[] NormalizeOutputBytes(byte[] bytesToSend)
        {
            byte[] normalized = new byte[10];
            if (bytesToSend != null)
            {
                Array.Copy(bytesToSend, 0, normalized, 0, Math.Min(bytesToSend.Length, normalized.Length));
            }

            return normalized;
        }

        private void RaiseDigOutChanged(int iOutNr, bool bVal)
        {
            // The local copy keeps a concurrent unsubscribe from making the delegate null between
            // the check and the call.
            EventHandler<OutputEventArgs> changed = DigOutChanged;
            if (changed == null)
            {
                return;
            }

            OutputEventArgs outputEvent = new OutputEventArgs(iOutNr, bVal);
            // Each handler runs on its own and its exceptions are swallowed, so one failing
            // subscriber neither stops the others nor reaches a caller whose output was already
            // sent.
            Delegate[] invocations = changed.GetInvocationList();
            for (int i = 0; i < invocations.Length; i++)
            {
                try
                {
                    ((EventHandler<OutputEventArgs>)invocations[i])(this, outputEvent);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Sets the bit in the current image, then packs the image into bytes 4–13, eight outputs
        /// per byte with the lowest output in the lowest bit. Example: output 10 on sets bit 1 of
        /// image byte 1, so telegram byte 5 gains 0x02; bytes 12 and 13 stay zero.
        /// </summary>
        private byte[] CreateOutTel(OutType iOutsType, int iOutNr, bool bVal)
        {
            byte[] bytesToSend = new byte[28];
            byte[] temp = new byte[10];
            
            CuDigOutputsBits.Set(iOutNr - 1, bVal);
            CuDigOutputsBits.CopyTo(temp, 0);
            ConsS.SCTEL_HEAD.CopyTo(bytesToSend, 0);
            bytesToSend[2] = (byte)ID;     //id
            bytesToSend[3] = (byte)iOutsType;  //outtype
            temp.CopyTo(bytesToSend, 4);
            ConsS.SCTEL_FOOT.CopyTo(bytesToSend, 14);

            return bytesToSend;
        }

        // for all
        private byte[] CreateOutTel(OutType iOutsType, byte[] bytesToSend)
        {
            byte[] temp = NormalizeOutputBytes(bytesToSend);
            byte[] st = new byte[28];

            CuDigOutputsBits = new BitArray(temp.Take(8).ToArray());
            ConsS.SCTEL_HEAD.CopyTo(st, 0);
            st[2] = (byte)ID;   //cartid
            st[3] = (byte)iOutsType;
            temp.CopyTo(st, 4);
            ConsS.SCTEL_FOOT.CopyTo(st, 14);

            return st;
        }

        //set all outputs to specified status
        public int Send(OutType iOutsType, byte[] bytesToSend)
        {
            // Null sends nothing and leaves both images untouched.
            if (bytesToSend == null)
            {
                return 0;
            }

            // SendSync is the mother board's lock; the inner Send(byte[]) takes it again, which
            // Monitor allows on the same thread, so saving, building and sending form one step.
            lock (SendSync)
            {
                PrevDigOutputsBits = new BitArray(CuDigOutputsBits);
                byte[] message = CreateOutTel(iOutsType, bytesToSend);
                return Send(message);
            }
        }

        //set a single output to specified status
        /// <summary>
        /// SET Digital outputs
        /// </summary>
        /// <param name="iOutsType">output type</param>
        /// <param name="iOutNr">output number from 1 to 64</param>
        /// <param name="bVal">0 or 1</param>
        private int Send(OutType iOutsType, int iOutNr, bool bVal)
        {
            // Out-of-range numbers return 0 with no send and no event.
            if (!IsValidOutputNumber(iOutNr))
            {
                return 0;
            }

            int sentBytes;

            lock (SendSync)
            {
                PrevDigOutputsBits = new BitArray(CuDigOutputsBits);
                byte[] message = CreateOutTel(iOutsType, iOutNr, bVal);
                sentBytes = Send(message);
            }

            // Raised outside the lock so slow handlers cannot hold up other cards' sends; it fires
            // even when the send returned 0.
            RaiseDigOutChanged(iOutNr, bVal);
            return sentBytes;
        }

        /// <summary>
        /// SET specific Digital output to stated status
        /// </summary>
        /// <param name="iOutNr">output number from 1 to 64</param>
        /// <param name="bVal">value to be setup</param>
        public int SendDigOut(int iOutNr, bool bVal)
        {
                                  //NORMAL
            return Send(OutType.NORMAL, iOutNr, bVal);
        }

        /// <summary>
        /// send short command
        /// </summary>
        public int SendShortCmd(int iOutNr, int iMils)
        {
            // Returns only the switch-on bytes; the pulse task is observed so a later fault is not
            // left unobserved.
            ObservePulseTask(StartShortCommand(iOutNr, iMils, out int initialSentBytes));
            return initialSentBytes;
        }

        public Task<int> SendShortCmdAsync(int iOutNr, int iMils)
        {
            // The task result adds the switch-off bytes to the switch-on bytes, or holds only the
            // switch-on bytes if the pulse was cancelled.
            return StartShortCommand(iOutNr, iMils, out _);
        }

        private Task<int> StartShortCommand(int iOutNr, int iMils, out int initialSentBytes)
        {
            initialSentBytes = 0;

            // A negative duration is rejected; 0 switches on and then off with no wait.
            if (!IsValidOutputNumber(iOutNr) || iMils < 0)
            {
                return Task.FromResult(0);
            }

            CancellationTokenSource pulseCancellation = new CancellationTokenSource();
            CancellationTokenSource existingPulse = null;
            lock (moOutputPulseSync)
            {
                if (mbClosing)
                {
                    pulseCancellation.Dispose();
                    return Task.FromResult(0);
                }

                // Reading and replacing the entry under one lock keeps two concurrent pulses on
                // one output from both staying registered.
                moOutputPulseCancellations.TryGetValue(iOutNr, out existingPulse);
                moOutputPulseCancellations[iOutNr] = pulseCancellation;
            }

            try
            {
                // Cancelling the old pulse skips its switch-off, so a re-trigger extends the
                // on-time. Example: a 500 ms pulse on output 5 re-triggered after 200 ms keeps it
                // on until 700 ms.
                existingPulse?.Cancel();
            }
            catch (ObjectDisposedException)
            {
                // The previous pulse has already finished and released its source.
            }
            initialSentBytes = SendDigOut(iOutNr, true);
            return CompleteShortCommandAsync(iOutNr, iMils, initialSentBytes, pulseCancellation);
        }

        private async Task<int> CompleteShortCommandAsync(int iOutNr, int iMils, int initialSentBytes, CancellationTokenSource pulseCancellation)
        {
            int sentBytes = initialSentBytes;

            try
            {
                // A cancel makes the delay throw, swallowed below; the flag check catches a cancel
                // that lands just after the delay finished.
                await Task.Delay(iMils, pulseCancellation.Token).ConfigureAwait(false);
                if (!pulseCancellation.IsCancellationRequested)
                {
                    sentBytes += SendDigOut(iOutNr, false);
                }
            }
            catch (OperationCanceledException)
            {
            }
            finally
            {
                lock (moOutputPulseSync)
                {
                    // Removes the entry only if it is still this pulse; a newer pulse on the same
                    // output must stay registered so it can be cancelled.
                    if (moOutputPulseCancellations.TryGetValue(iOutNr, out CancellationTokenSource currentPulse) && ReferenceEquals(currentPulse, pulseCancellation))
                    {
                        moOutputPulseCancellations.Remove(iOutNr);
                    }
                }

                // Callers holding an earlier copy of this source may still call Cancel after this,
                // which is why they catch ObjectDisposedException.
                pulseCancellation.Dispose();
            }

            return sentBytes;
        }

        private static void ObservePulseTask(Task<int> pulseTask)
        {
            if (pulseTask == null)
            {
                return;
            }

            // Runs only when the task faulted; reading Exception marks it observed so it is not
            // reported as an unobserved task exception.
            pulseTask.ContinueWith(
                task => { _ = task.Exception; },
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously | TaskContinuationOptions.NotOnCanceled | TaskContinuationOptions.NotOnRanToCompletion,
                TaskScheduler.Default);
        }

        private void CancelOutputPulses()
        {
            CancellationTokenSource[] pulsesToCancel;
            lock (moOutputPulseSync)
            {
                // Setting the flag under the registration lock means no pulse can register after
                // this snapshot.
                mbClosing = true;
                pulsesToCancel = moOutputPulseCancellations.Values.ToArray();
                moOutputPulseCancellations.Clear();
            }

            // Cancelled pulses end without their switch-off telegram, so pulsing outputs keep
            // their current state.
            foreach (CancellationTokenSource pulse in pulsesToCancel)
            {
                try
                {
                    pulse.Cancel();
                }
                catch (ObjectDisposedException)
                {
                    // The pulse finished after the copy and has already released its source.
                }
            }
        }

        public int SendAllDigOuts(bool bVal)
        {
            byte[] outsStatus;

            // The ConsS images are padded or cut to 10 bytes, and no DigOutChanged event is
            // raised.
            if (bVal == true)
            {
                outsStatus = ConsS.DOUTS_ALLON;
            }
            else
            {
                outsStatus = ConsS.DOUTS_ALLOFF;
            }

            return Send(OutType.NORMAL, outsStatus);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Pulses are cancelled before the base clears the connector list.
                CancelOutputPulses();
            }

            base.Dispose(disposing);
        }
    }//class
}//namespace
