/*
 * Controls sixteen servos split into two groups of eight. For each group, the code keeps the servo
 * values, an 8-bit activation mask and the last telegram that was sent successfully. SendServo
 * stores the new value, builds a 28-byte telegram for the whole group of that servo, and sends it
 * unless it equals that group's last sent telegram. All this state is guarded by a private lock.
 * After a successful send, ServoValChanged is raised outside the lock.
 */
using SimDefinitions;
using System;
using System.Collections;

namespace SimCards
{
    public class ServosDaughter : SimCardDaughter
    {
        /// <summary>
        /// This lock guards the activation masks, the value arrays and the last-sent telegrams.
        /// </summary>
        private readonly object moServoSync = new object();
        private BitArray miActivatedServosG1;
        private BitArray miActivatedServosG2;
        /// <summary>
        /// A null entry means there is nothing to compare against, so the next telegram for that
        /// group is always sent.
        /// </summary>
        private byte[] maLastSentServoTelegramG1;
        private byte[] maLastSentServoTelegramG2;

        private byte[] CuServosG1Bytes { get; set; }

        private byte[] CuServosG2Bytes { get; set; }

        public event EventHandler<ServoEventArgs> ServoValChanged;

        public ServosDaughter(SimCardMother oSC) : base(oSC)
        {
            ID = SimCardBoardID.SC14SERV_IF507;
            Den = oSC.Den + "-SERVO";

            FullDen = "SC14SERV-" + Den;

            // The eight value bytes of each group become telegram bytes 5 to 12.
            CuServosG1Bytes = new byte[8];
            CuServosG2Bytes = new byte[8];

            miActivatedServosG1 = new BitArray(8);
            miActivatedServosG2 = new BitArray(8);

            miActivatedServosG1.SetAll(false);
            miActivatedServosG2.SetAll(false);

            BoardConnectorsList = new System.Collections.Generic.List<BoardConnector>();
            // These are sixteen three-pin SERVO sockets, T1 to T16. For the SERVO connector ID,
            // BoardConnector creates no pins.
            for (int i = 1; i < 17; i++)
            {
                BoardConnector oBoardCon = null;
                oBoardCon = new BoardConnector(BoardConnID.SERVO, "T" + i.ToString(), "Servo Socket", BoardConnType.SIM_SERVO, 3);
                BoardConnectorsList.Add(oBoardCon);

            }

        }
        public BitArray ActivatedServosG1
        {
            get
            {
                lock (moServoSync)
                {
                    // Returns a copy so callers cannot change the mask without taking the lock.
                    return new BitArray(miActivatedServosG1);
                }
            }
        }

        public BitArray ActivatedServosG2
        {
            get
            {
                lock (moServoSync)
                {
                    return new BitArray(miActivatedServosG2);
                }
            }
        }

        public bool IsServoActivated(byte iServo)
        {
            if (!IsValidServo(iServo))
                return false;

            lock (moServoSync)
            {
                // Servos 1 to 8 map to G1 indices 0 to 7, and servos 9 to 16 to G2 indices 0 to 7;
                // for example, servo 12 reads G2 bit 3.
                return iServo < 9 ? miActivatedServosG1.Get(iServo - 1) : miActivatedServosG2.Get(iServo - 9);
            }
        }

        /// <summary>
        /// Only changes the mask. The device sees it with the next SendServo for a servo of the
        /// same group.
        /// </summary>
        public void ActivateServo(byte iServo, bool bVal)
        {
            if (!IsValidServo(iServo))
                return;

            lock (moServoSync)
            {
                if (iServo < 9)
                    miActivatedServosG1.Set(iServo - 1, bVal);
                else
                    miActivatedServosG2.Set(iServo - 9, bVal);
            }
        }

        public void ActivateAllServos(bool bVal)
        {
            lock (moServoSync)
            {
                miActivatedServosG1.SetAll(bVal);
                miActivatedServosG2.SetAll(bVal);
            }
        }

        internal void InvalidateOutputStateCache()
        {
            lock (moServoSync)
            {
                maLastSentServoTelegramG1 = null;
                maLastSentServoTelegramG2 = null;
            }
        }

        /// <param name="iServo">Servo number (1-16)</param>
        private static bool IsValidServo(byte iServo)
        {
            return iServo >= 1 && iServo <= 16;
        }

        private void RaiseServoValChanged(ServoNo iServo, byte iVal)
        {
            // The delegate is read once into a local, so an unsubscribe between the null check and
            // the loop cannot leave a null.
            EventHandler<ServoEventArgs> oHandlers = ServoValChanged;
            if (oHandlers == null)
                return;

            ServoEventArgs oEventArg = new ServoEventArgs(iServo, iVal);
            // Each handler is invoked separately and its exceptions are swallowed, so one failing
            // subscriber does not stop the ones after it.
            foreach (EventHandler<ServoEventArgs> oHandler in oHandlers.GetInvocationList())
            {
                try
                {
                    oHandler(this, oEventArg);
                }
                catch { }
            }
        }

        private static bool TelegramEquals(byte[] a, byte[] b)
        {
            // This also returns true when both are null. A null on only one side means unequal.
            if (a == b)
                return true;
            if (a == null || b == null || a.Length != b.Length)
                return false;

            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Must be called under moServoSync. The value is stored before sending, so it is kept even
        /// if the telegram is later skipped or fails.
        /// </summary>
        private byte[] CreateTel(byte iServo, byte iVal)
        {
            byte[] bRes = new byte[28];
            byte[] bCurServoVals;
            byte bServoGroup;
            byte[] bServoActivation = new byte[1];

            if (iServo < 9)
            {
                CuServosG1Bytes[iServo - 1] = iVal;
                bCurServoVals = CuServosG1Bytes;
                bServoGroup = 0;
                // BitArray.CopyTo packs bit 0 into the lowest bit of the byte, so servos 1 and 3
                // activated give 0x05.
                miActivatedServosG1.CopyTo(bServoActivation, 0);
            }
            else
            {
                CuServosG2Bytes[iServo - 9] = iVal;
                bCurServoVals = CuServosG2Bytes;
                bServoGroup = 1;
                miActivatedServosG2.CopyTo(bServoActivation, 0);
            }

            ConsS.SCTEL_HEAD.CopyTo(bRes, 0);
            bRes[2] = (byte)SimCardBoardID.SC14SERV_IF507;
            bRes[3] = bServoGroup;                      // servo group of 8
            bRes[4] = bServoActivation[0];              //Module general settings
            bCurServoVals.CopyTo(bRes, 5);              //servos values
            ConsS.SCTEL_FOOT.CopyTo(bRes, 14);

            return bRes;
        }
        public int SendServo(ServoNo iServo, byte iVal, byte iType = 0)
        {
            byte bServo = (byte)iServo;

            // The enum value is cast to a byte and must lie within 1 to 16. Otherwise nothing is
            // stored or sent.
            if (!IsValidServo(bServo))
                return 0;

            int iBytesSent;
            lock (moServoSync)
            {
                byte[] bServoTel = CreateTel(bServo, iVal);

                byte[] maLastSentServoTelegram = bServo < 9 ? maLastSentServoTelegramG1 : maLastSentServoTelegramG2;
                // An identical value and activation mask returns 0 without raising the event.
                if (TelegramEquals(maLastSentServoTelegram, bServoTel))
                    return 0;

                iBytesSent = Send(bServoTel);
                // The last-sent telegram is recorded only after a positive byte count, so a failed
                // send is not cached and will be retried.
                if (iBytesSent > 0)
                {
                    if (bServo < 9)
                        maLastSentServoTelegramG1 = (byte[])bServoTel.Clone();
                    else
                        maLastSentServoTelegramG2 = (byte[])bServoTel.Clone();
                }
            }

            // The event is raised after the lock is released, so handlers that call back into this
            // object do not run while the lock is held.
            if (iBytesSent > 0)
                RaiseServoValChanged(iServo, iVal);

            return iBytesSent;
        }
    }
}
