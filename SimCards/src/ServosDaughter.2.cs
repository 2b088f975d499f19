/*
 * Drives 16 servos split into two groups of 8. Each group keeps a cache of its last values and a
 * bit mask of which servos are activated. SendServo checks the servo number, then under
 * moServoSync updates the cache, builds a 28-byte telegram for the whole group and sends it. It
 * raises ServoValChanged after the lock is released. The activation methods change only the masks,
 * which are carried in the next telegram for the group.
 */
using SimDefinitions;
using System;
using System.Collections;

namespace SimCards
{
    public class ServosDaughter : SimCardDaughter
    {

        public event EventHandler<ServoEventArgs> ServoValChanged;

        public ServosDaughter(SimCardMother oSC) : base(oSC)
        {
            ID = SimCardBoardID.SCServos;
            Den = oSC.Den + "-SERVO";
            FullDen = "SC14SERV-" + Den;

            CuServosG1Bytes = new byte[8];
            CuServosG2Bytes = new byte[8];

            miActivatedServosG1 = new BitArray(8);
            miActivatedServosG2 = new BitArray(8);
            miActivatedServosG1.SetAll(false);
            miActivatedServosG2.SetAll(false);

            BoardConnectorsList = new System.Collections.Generic.List<BoardConnector>();
            // Creates 16 sockets, T1 to T16, using the SCuCuInterface ID, so none of them creates
            // pins.
            for (int i = 1; i < 17; i++)
            {
                BoardConnector bconn = new BoardConnector(BoardConnID.SCuCuInterface, "T" + i.ToString(), "Servo Socket", BoardConnType.Servos, 3);
                BoardConnectorsList.Add(bconn);
            }
        }

        #region Events

        #endregion

        #region SendMethods
        public int SendServo(ServoNo iServo, byte iVal, byte iType = 0)
        {
            byte byServoByte = (byte)iServo;
            // An out-of-range number sends nothing, raises no event and returns 0.
            if(!IsValidServo(byServoByte))
                return 0;


            int iSentBytes;

            // Atomically create packet and send
            lock (moServoSync)
            {
               // The cache update and the telegram build happen under one lock, so concurrent
               // sends to the same group can't interleave their values.
               byte[] CuTel32 = CreateTel(byServoByte, iVal);
                iSentBytes = Send(CuTel32);
            }

            // The event is raised outside the lock, so subscriber code never runs while
            // moServoSync is held.
            RaiseServoValChanged(iServo, iVal);

            return iSentBytes;
        }

        #endregion

        #region Misc

        /// <summary>
        /// These return copies, so callers can't change the internal masks without taking the lock.
        /// </summary>
        public BitArray ActivatedServosG1 { get { lock (moServoSync) { return new BitArray(miActivatedServosG1); } } }
        public BitArray ActivatedServosG2 { get { lock (moServoSync) { return new BitArray(miActivatedServosG2); } } }

        public bool IsServoActivated(byte iServo)
        {
            if (!IsValidServo(iServo)) return false;
            // Servos 1 to 8 use group 1, bit servo − 1. Servos 9 to 16 use group 2, bit servo − 9.
            // For example, servo 12 reads bit 3 of group 2.
            lock (moServoSync) return iServo < 9 ? miActivatedServosG1.Get(iServo - 1) : miActivatedServosG2.Get(iServo - 9);
        }

        public void ActivateServo(byte iServo, bool bVal)
        {
            if (!IsValidServo(iServo)) return;
            lock (moServoSync) {
                if (iServo < 9) miActivatedServosG1.Set(iServo - 1, bVal);
                else            miActivatedServosG2.Set(iServo - 9, bVal);
            }
        }

        public void ActivateAllServos(bool bVal)
        {
            lock (moServoSync) {
                miActivatedServosG1.SetAll(bVal);
                miActivatedServosG2.SetAll(bVal);
            }
        }

        /// <summary>
        /// Servo numbers are 1-based, from 1 to 16.
        /// </summary>
        private static bool IsValidServo(byte iServo) => iServo >= 1 && iServo <= 16;

        private void RaiseServoValChanged(ServoNo iServo, byte iVal)
        {
            EventHandler<ServoEventArgs> h = ServoValChanged;
            if (h == null) return;

            var e = new ServoEventArgs(iServo, iVal);
            // Each subscriber is called on its own, so an exception in one does not stop the
            // others or reach the caller of SendServo.
            foreach (var sub in h.GetInvocationList())
            {
                try { ((EventHandler<ServoEventArgs>)sub)(this, e); }
                catch { /* don’t kill hardware loop */ }
            }
        }
        #endregion

        #region Telegrams
        // Create telegram for servos
        private byte[] CreateTel(byte iServo, byte iVal)
        {
            byte[] CuTel32 = new byte[28];

            byte[] CuServosGxBytes;
            byte byGroup;
            byte[] CuServosActivatedBytes = new byte[1];

            if (iServo < 9)
            {
                // Only this servo's cached value changes. The telegram still carries all 8 cached
                // values of the group.
                CuServosG1Bytes[iServo - 1] = iVal;
                CuServosGxBytes = CuServosG1Bytes;
                byGroup = 0;
                // BitArray.CopyTo packs the 8 activation bits into one byte, bit 0 first. Servo 1
                // (or 9) is therefore the lowest bit.
                miActivatedServosG1.CopyTo(CuServosActivatedBytes, 0);
            }
            else
            {
                CuServosG2Bytes[iServo - 9] = iVal;
                CuServosGxBytes = CuServosG2Bytes;
                byGroup = 1;
                miActivatedServosG2.CopyTo(CuServosActivatedBytes, 0);
            }
           
            ConsS.SCTEL_HEAD.CopyTo(CuTel32, 0);
            CuTel32[(int)TelGeneral.SlaveID] = (byte)SimCardBoardID.SCServos;
            // The group index, 0 or 1, goes into the telegram-specific byte.
            CuTel32[(int)TelGeneral.TelSpecific] = byGroup;
            CuTel32[4] = CuServosActivatedBytes[0];

            // The 8 values fill bytes 5 to 12. Byte 13 stays 0, and the footer starts at byte 14.
            CuServosGxBytes.CopyTo(CuTel32, 5);
            ConsS.SCTEL_FOOT.CopyTo(CuTel32, 14);
            return CuTel32;
        }
        #endregion

        #region ReadFromCard
        private byte[] CuServosG1Bytes { get; set; }
        private byte[] CuServosG2Bytes { get; set; }
        /// <summary>
        /// This lock guards both value caches and both activation masks.
        /// </summary>
        private readonly object moServoSync = new object();
        #endregion

        #region Misc
        // bit i == TRUE -> servo i is activated; bit i == FALSE -> servo i is not activated
        private BitArray miActivatedServosG1;
        private BitArray miActivatedServosG2;

        #endregion
    }

}
