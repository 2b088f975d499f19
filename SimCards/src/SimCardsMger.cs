using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using SimDefinitions;
using SimDefinitions.Events;

namespace SimCards
{
    /// <summary>
    /// All state and operations are static and shared by every instance. Creating an instance only
    /// initialises the shared list and settings.
    /// </summary>
    public class SimCardsMger
    {
        /// <summary>
        /// This lock guards the mother list only. Each mother's DaughtersList is locked separately
        /// on the list object.
        /// </summary>
        private static readonly object MotherBoardsSync = new object();
        private static List<SimCardMother> mlMotherBoards;
        private static bool KeepReceiving = true;

        public static string ActiveMotherBoard { get; set; }

        public static int ClientPort { get; set; }

        public static event EventHandler<MotherEventArgs> MotherConnected;
        public static event EventHandler<InputsEventArgs> AllInputsChanged;
        public static event EventHandler<InputsEventArgs> DigInputsChanged;
        public static event EventHandler<InputsEventArgs> AnalogInputsChanged;
        public static event EventHandler<InputsEventArgs> DaughterConfChanged;
        public static event EventHandler<OutputEventArgs> DigOutChanged;
        public static event EventHandler<ServoEventArgs> ServoValChanged;
        public static event EventHandler<DaughterEventArgs> DaughterConnected;
        public static event EventHandler<DaughterEventArgs> DaughterDisconnected;
        public static event EventHandler<FsLogEventArgs> LogMessage;

        public SimCardsMger(int iQuantity = 10)
        {
            // The board list is static and created only once. iQuantity sets its initial capacity
            // only on the first construction, and later instances keep the boards already
            // registered.
            lock (MotherBoardsSync)
            {
                if (mlMotherBoards == null)
                {
                    mlMotherBoards = new List<SimCardMother>(iQuantity);
                }
            }
            KeepReceiving = true;
            // Every construction resets ClientPort to 1024, overriding any earlier assignment.
            ClientPort = 1024;
        }
        // __________________________________

        private static void InvokeLogHandlersSafely(object sender, FsLogEventArgs e)
        {
            // The delegate is copied once so the null check and the loop see the same list.
            var handlers = LogMessage;
            if (handlers == null)
            {
                return;
            }

            // Each log subscriber is invoked on its own so that one throwing handler does not stop
            // the others. Its exception is dropped, because reporting it through the log would
            // call the same handlers again.
            foreach (var handler in handlers.GetInvocationList())
            {
                try
                {
                    ((EventHandler<FsLogEventArgs>)handler).Invoke(sender, e);
                }
                catch (Exception)
                {
                }
            }
        }

        private static void InvokeHandlersSafely<T>(EventHandler<T> handlers, object sender, T e, string eventName) where T : EventArgs
        {
            if (handlers == null)
            {
                return;
            }

            foreach (var handler in handlers.GetInvocationList())
            {
                try
                {
                    ((EventHandler<T>)handler).Invoke(sender, e);
                }
                catch (Exception ex)
                {
                    // Exceptions from ordinary subscribers are reported through the log handlers,
                    // which are themselves isolated. A faulty subscriber therefore never stops the
                    // board that raised the event.
                    InvokeLogHandlersSafely(typeof(SimCardsMger), new FsLogEventArgs("SimCardsMger subscriber error in " + eventName + ": " + ex.Message));
                }
            }
        }

        private static void OnLogMessage(object sender, FsLogEventArgs e)
        {
            InvokeLogHandlersSafely(sender, e);
        }

        private static void OnMotherConnected(object sender, MotherEventArgs e)
        {
            // The delegate is copied once, so the subscriber count in the log and the handlers
            // invoked come from the same list, even if someone subscribes or unsubscribes during
            // the loop.
            var mandatoryHandlers = MotherConnected;
            var mandatorySubscriberCount = mandatoryHandlers == null ? 0 : mandatoryHandlers.GetInvocationList().Length;
            var mandatoryInvoked = 0;

            InvokeLogHandlersSafely(sender, new FsLogEventArgs(
                "SimCardsMger forwarding MotherConnected: owner=" + (e?.Owner ?? "<null>") +
                ", den=" + (e?.Den ?? "<null>") +
                ", subscribers=" + mandatorySubscriberCount));

            if (mandatoryHandlers != null)
            {
                foreach (var handler in mandatoryHandlers.GetInvocationList())
                {
                    try
                    {
                        ((EventHandler<MotherEventArgs>)handler).Invoke(sender, e);
                        // Counted only after the handler returns without an exception. A handler
                        // that throws does not count as a delivery.
                        mandatoryInvoked++;
                    }
                    catch (Exception ex)
                    {
                        InvokeLogHandlersSafely(typeof(SimCardsMger), new FsLogEventArgs("SimCardsMger subscriber error in MotherConnected: " + ex.Message));
                    }
                }
            }

            // A handler that threw is not counted, so if no MotherConnected subscriber returned
            // normally the board's announcement is reset and the next packet raises it again. A
            // board with no subscribers at all takes the same path.
            if (mandatoryInvoked == 0 && sender is SimCardMother sourceBoard)
            {
                sourceBoard.ResetMotherConnectedAnnouncement();
                InvokeLogHandlersSafely(sourceBoard, new FsLogEventArgs(
                    "MotherConnected was not delivered downstream. The next SimCard packet will retry the announcement."));
            }
        }

        private static void OnDaughterConnected(object sender, DaughterEventArgs e)
        {
            InvokeHandlersSafely(DaughterConnected, sender, e, "DaughterConnected");
        }

        private static void OnDaughterConfChanged(object sender, InputsEventArgs e)
        {
            InvokeHandlersSafely(DaughterConfChanged, sender, e, "DaughterConfChanged");
        }

        private static void OnDaughterDisconnected(object sender, DaughterEventArgs e)
        {
            InvokeHandlersSafely(DaughterDisconnected, sender, e, "DaughterDisconnected");
        }

        private static void OnAllInputsChanged(object sender, InputsEventArgs e)
        {
            InvokeHandlersSafely(AllInputsChanged, sender, e, "AllInputsChanged");
        }

        private static void OnDigInputsChanged(object sender, InputsEventArgs e)
        {
            InvokeHandlersSafely(DigInputsChanged, sender, e, "DigInputsChanged");
        }

        private static void OnAnalogInputsChanged(object sender, InputsEventArgs e)
        {
            InvokeHandlersSafely(AnalogInputsChanged, sender, e, "AnalogInputsChanged");
        }

        private static void OnDigOutChanged(object sender, OutputEventArgs e)
        {
            InvokeHandlersSafely(DigOutChanged, sender, e, "DigOutChanged");
        }

        private static void OnServoChanged(object sender, ServoEventArgs e)
        {
            InvokeHandlersSafely(ServoValChanged, sender, e, "ServoValChanged");
        }
        /// <summary>
        /// Returns the inventory of mother boards
        /// </summary>
        public static List<SimCardMother> MotherBoardsList
        {
            get
            {
                lock (MotherBoardsSync)
                {
                    // Callers get a copy of the list, so they can iterate without holding the lock
                    // while boards are added or removed. The board objects themselves are shared,
                    // not copied. Returns null until the list has been created.
                    return mlMotherBoards == null ? null : new List<SimCardMother>(mlMotherBoards);
                }
            }
        }
        /// <summary>
        /// Returns the active mother board. Use ActiveMotherBoard to define the active board
        /// </summary>
        public static SimCardMother GetActiveMotherBoard
        {
            // Returns null when ActiveMotherBoard is empty or names no registered board.
            get { return (SimCardMother)Find(ActiveMotherBoard); }
        }
        /// <summary>
        /// Finds a mother board by its udp port
        /// </summary>
        /// <param name="iHostPort">udp port of a mother board</param>
        public static SimCardMother FindMother(int iHostPort)
        {
            lock (MotherBoardsSync)
            {
                return mlMotherBoards?.Find(item => item.HostPort == iHostPort);
            }
        }
        /// <summary>
        /// Finds a mother board by its ip address
        /// </summary>
        /// <param name="sIP">The ip address</param>
        public static SimCardMother FindMother(string sIP)
        {
            // GetIP is compared on a copy outside the lock, so a slow GetIP never holds the list
            // lock. The first board that matches wins.
            var boards = MotherBoardsList;
            if (boards == null)
            {
                return null;
            }

            foreach (var board in boards)
            {
                if (sIP == board.GetIP())
                {
                    return board;
                }
            }
            return null;
        }
        /// <summary>
        /// Finds a mother board by its ID
        /// </summary>
        /// <param name="iID">ID of the board</param>
        public static SimCard Find(SimCardBoardID iID)
        {
            lock (MotherBoardsSync)
            {
                return mlMotherBoards?.Find(item => item.ID == iID);
            }
        }

        /// <summary>
        /// Finds a board by its den
        /// </summary>
        /// <param name="sDen"></param>
        public static SimCard Find(string sDen)
        {
            SimCardMother oSCM = null;
            var boards = MotherBoardsList;
            if (string.IsNullOrEmpty(sDen))
            {
                return null;
            }

            // A den containing '-' names a daughter. The text before the first '-' is the mother
            // den, and the daughter is then matched by the full den. For "M1-D2", mother "M1" is
            // searched first, then its daughter "M1-D2".
            if (sDen.IndexOf("-") > -1)
            {
                var sMotherDen = sDen.Substring(0, sDen.IndexOf("-"));
                if (boards == null)
                {
                    return null;
                }
                oSCM = boards.Find(item => item.Den == sMotherDen);
                if (oSCM != null)
                {
                    // Daughter lists are locked on the list object itself, the same object
                    // GetDaughtersSnapshot locks. The lock is held only for the search.
                    lock (oSCM.DaughtersList)
                    {
                        return oSCM.DaughtersList.Find(item => item.Den == sDen);
                    }
                }
            }
            else
            {
                return boards?.Find(item => item.Den == sDen);
            }
            return null;
        }

        /// <summary>
        /// find a board by its owner
        /// </summary>
        /// <param name="sOwner"></param>
        public static SimCardMother FindByOwner(string sOwner)
        {
            if (string.IsNullOrEmpty(sOwner))
            {
                return null;
            }

            lock (MotherBoardsSync)
            {
                return mlMotherBoards?.Find(item => item.Owner == sOwner);
            }
        }

        /// <summary>
        /// Finds a mother or daughter board
        /// </summary>
        /// <param name="iBoardID">Optional ID to reduce the number of boards in the result</param>
        /// <param name="sDen"></param>
        public static SimCard Find(SimCardBoardID iBoardID, string sDen)
        {
            SimCardMother oSCM = null;
            var boards = MotherBoardsList;
            if (string.IsNullOrEmpty(sDen))
            {
                return null;
            }

            // A mother must match both ID and den. The daughter IDs are resolved through their
            // mother. Any other ID returns null.
            switch (iBoardID)
            {
                case ConsS.SimCardBoardIDMother:
                    return boards?.Find(item => item.ID == iBoardID && item.Den == sDen);
                case ConsS.SimCardBoardIDDigInputsDaughter:
                case ConsS.SimCardBoardIDDigOutputsDaughter:
                case ConsS.SimCardBoardIDAnalogInputsDaughter:
                case ConsS.SimCardBoardIDServosDaughter:
                case ConsS.SimCardBoardIDDisplaysDaughter:
                case ConsS.SimCardBoardIDDispDigInDaughter:
                case ConsS.SimCardBoardIDIOTestDaughter:
                {
                    int iInd = sDen.IndexOf("-");
                    // A den with no '-' or one starting with '-' has no usable mother den, so no
                    // daughter can be found.
                    if (iInd <= 0)
                    {
                        return null;
                    }
                    {
                        var sMotherDen = sDen.Substring(0, iInd);
                        if (boards == null)
                        {
                            return null;
                        }
                        oSCM = boards.Find(item => item.Den == sMotherDen);
                        if (oSCM != null)
                        {
                            lock (oSCM.DaughtersList)
                            {
                                return oSCM.DaughtersList.Find(item => item.Den == sDen);
                            }
                        }
                    }
                }
                break;
            }
            return null;
        }
        /// <summary>
        /// Find all boards of a id type
        /// </summary>
        /// <param name="iBoardID"></param>
        public static List<SimCardMother> FindAll(SimCardBoardID iBoardID)
        {
            lock (MotherBoardsSync)
            {
                return mlMotherBoards?.FindAll(item => item.ID == iBoardID);
            }
        }

        private static void AttachMotherBoardHandlers(SimCardMother board)
        {
            if (board == null)
            {
                return;
            }

            // Removing every handler before adding it keeps each one attached at most once.
            // CreateMotherBoard on a reused port and ReplayMotherConnectedEvents call this again
            // for the same board, and a double subscription would forward every event twice.
            board.MotherConnected -= OnMotherConnected;
            board.DaughterConnected -= OnDaughterConnected;
            board.DaughterDisconnected -= OnDaughterDisconnected;
            board.AllInputsChanged -= OnAllInputsChanged;
            board.DigInputsChanged -= OnDigInputsChanged;
            board.AnalogInputsChanged -= OnAnalogInputsChanged;
            board.DaughterConfChanged -= OnDaughterConfChanged;
            board.DigOutChanged -= OnDigOutChanged;
            board.ServoValChanged -= OnServoChanged;
            board.LogMessage -= OnLogMessage;

            board.MotherConnected += OnMotherConnected;
            board.DaughterConnected += OnDaughterConnected;
            board.DaughterDisconnected += OnDaughterDisconnected;
            board.AllInputsChanged += OnAllInputsChanged;
            board.DigInputsChanged += OnDigInputsChanged;
            board.AnalogInputsChanged += OnAnalogInputsChanged;
            board.DaughterConfChanged += OnDaughterConfChanged;
            board.DigOutChanged += OnDigOutChanged;
            board.ServoValChanged += OnServoChanged;
            board.LogMessage += OnLogMessage;
        }

        /// <summary>
        /// After UI recreation, replay the mandatory MotherConnected event for boards already known by this manager.
        /// </summary>
        public static int ReplayMotherConnectedEvents()
        {
            // Handlers are attached again before raising, so the replayed event reaches the
            // manager's subscribers. The return value counts only boards whose event was actually
            // raised.
            var replayed = 0;
            var boards = MotherBoardsList;
            if (boards == null)
            {
                return replayed;
            }

            foreach (var board in boards)
            {
                AttachMotherBoardHandlers(board);
                if (board.RaiseMotherConnectedIfIdentified())
                {
                    replayed++;
                }
            }

            return replayed;
        }


        /// <summary>
        /// Creates a Mother Board
        /// </summary>
        /// <param name="iHostPort"></param>
        /// <param name="sOwner"></param>
        public static SimCardMother CreateMotherBoard(int iHostPort, string sOwner)
        {
            try
            {
                SimCardMother newBoard;
                var reuseExistingBoard = false;

                lock (MotherBoardsSync)
                {
                    if (mlMotherBoards == null)
                    {
                        mlMotherBoards = new List<SimCardMother>();
                    }

                    // Boards are keyed by host port. A second call with the same port reuses the
                    // board and only replaces its owner, so one port never gets two board objects.
                    newBoard = mlMotherBoards.Find(item => item.HostPort == iHostPort);
                    reuseExistingBoard = newBoard != null;

                    if (newBoard == null)
                    {
                        newBoard = new SimCardMother(iHostPort, sOwner);
                        mlMotherBoards.Add(newBoard);
                    }
                    else
                    {
                        newBoard.Owner = sOwner;
                    }
                }

                // Handlers are attached and the event raised after the list lock is released, so
                // subscriber code never runs while MotherBoardsSync is held.
                AttachMotherBoardHandlers(newBoard);

                // A reused board may already have been identified, and its earlier MotherConnected
                // may have reached nobody. Raising it again lets current subscribers learn about
                // it. A newly created board is not raised here.
                if (reuseExistingBoard)
                {
                    newBoard.RaiseMotherConnectedIfIdentified();
                }

                return newBoard;
            }
            catch (SocketException e)
            {
                OnLogMessage(null, new FsLogEventArgs($"Exception SimCardsMger: CreateMotherBoard: {e.Message} / {e.TargetSite}", true));
                throw;
            }
            catch (Exception e)
            {
                OnLogMessage(null, new FsLogEventArgs($"Exception SimCardsMger: CreateMotherBoard: {e.Message} / {e.TargetSite}", true));
                throw;
            }
        }
        /// <summary>
        /// Deletes a mother board
        /// </summary>
        /// <param name="oSC"></param>
        public static bool DeleteMotherBoard(SimCardMother oSC)
        {
            if (oSC == null)
            {
                return false;
            }

            // Only a board that was actually in the list is unsubscribed and closed. A second
            // delete of the same board returns false and does not close it again.
            lock (MotherBoardsSync)
            {
                if (mlMotherBoards == null || !mlMotherBoards.Remove(oSC))
                {
                    return false;
                }
            }

            // Handlers are removed before Close, so events raised while the board shuts down no
            // longer reach the manager's subscribers.
            oSC.MotherConnected -= OnMotherConnected;
            oSC.DaughterConnected -= OnDaughterConnected;
            oSC.DaughterDisconnected -= OnDaughterDisconnected;
            oSC.AllInputsChanged -= OnAllInputsChanged;
            oSC.DigInputsChanged -= OnDigInputsChanged;
            oSC.AnalogInputsChanged -= OnAnalogInputsChanged;
            oSC.DaughterConfChanged -= OnDaughterConfChanged;
            oSC.DigOutChanged -= OnDigOutChanged;
            oSC.ServoValChanged -= OnServoChanged;
            oSC.LogMessage -= OnLogMessage;

            // Close and Dispose are guarded separately so that Dispose still runs when Close
            // throws. The result stays true because the board has already left the list.
            try
            {
                oSC.Close();
            }
            catch (Exception e)
            {
                // Den may still be null for a board that was never identified, so the host port
                // names it instead.
                OnLogMessage(null, new FsLogEventArgs("Exception SimCardsMger: closing " + (oSC.Den ?? oSC.HostPort.ToString()) + ": " + $"{e.Message} / {e.TargetSite}", true));
            }
            try
            {
                oSC.Dispose();
            }
            catch (Exception e)
            {
                OnLogMessage(null, new FsLogEventArgs("Exception SimCardsMger: disposing " + (oSC.Den ?? oSC.HostPort.ToString()) + ": " + $"{e.Message} / {e.TargetSite}", true));
            }
            return true;
        }
        // ==================================================
        /// <summary>
        /// Starts the background asynchronous inputs processing of all mother boards. Values are returned by events
        /// To stop the process call Close
        /// </summary>
        /// <param name="bConsole">Optional parameter to write the receiveid telegram in the console</param>
        /// <param name="bKeep">Keep receiving</param>
        public static void AsyncRecInputs_AllSC(bool bKeep = true, bool bConsole = false)
        {
            var boards = MotherBoardsList;
            if (boards == null)
            {
                return;
            }

            foreach (var oSC in boards)
            {
                // Only boards without a UdpClient are started, so calling this again does not
                // start a second receive on a board already receiving.
                if (oSC.UdpClient == null)
                {
                    oSC.AsyncReceiveInputs(bConsole);
                }
            }
            KeepReceiving = bKeep;
        }

        /// <summary>
        /// Reads the inputs. Must be called cyclic for daughter boards to work
        /// Once defined udp ports, ip addresses of the boards will be prepared here. Values are returned by events
        /// </summary>
        /// <param name="bManageInputs">Optional to IGNORE values in other boards than the active- use SetActiveMotherBoard</param>
        /// <param name="bConsole">Optional parameter to write the receiveid telegram in the console</param>
        public static void ReceiveInputs_AllSC(bool bManageInputs = true, bool bConsole = false)
        {
            var boards = MotherBoardsList;
            if (boards == null)
            {
                return;
            }

            foreach (var oSC in boards)
            {
                oSC.ReceiveInputs(bManageInputs, bConsole);
            }
        }
        // ===================================================
        // Telegrams to all mother boards (Actual)
        // ==================================================
        // Digital outputs
        // =================
        // Send all dig outs to the actual board
        private static SimCardMother GetMotherBoardForOutput(string motherBoardDen)
        {
            // An empty or whitespace den falls back to ActiveMotherBoard. A den that names a
            // daughter, or none at all, yields null through the cast, and the callers then send
            // nothing and return 0.
            return Find(string.IsNullOrWhiteSpace(motherBoardDen) ? ActiveMotherBoard : motherBoardDen) as SimCardMother;
        }

        /// <summary>
        /// A daughter is kept only if it is of type TDaughter and its ID is one of acceptedIds.
        /// With no IDs given the result is empty. Sending happens on this copy outside the lock, so
        /// slow network calls never block changes to the daughter list.
        /// </summary>
        private static List<TDaughter> GetDaughtersSnapshot<TDaughter>(SimCardMother motherBoard, params SimCardBoardID[] acceptedIds)
            where TDaughter : SimCardDaughter
        {
            var daughters = new List<TDaughter>();
            if (motherBoard?.DaughtersList == null)
            {
                return daughters;
            }

            lock (motherBoard.DaughtersList)
            {
                foreach (var daughter in motherBoard.DaughtersList)
                {
                    // The type test also skips null entries.
                    if (!(daughter is TDaughter typedDaughter))
                    {
                        continue;
                    }

                    foreach (var acceptedId in acceptedIds)
                    {
                        if (daughter.ID == acceptedId)
                        {
                            daughters.Add(typedDaughter);
                            break;
                        }
                    }
                }
            }

            return daughters;
        }

        private static int AddSentBytes(int accumulatedBytes, int sentBytes)
        {
            // Only positive results are added, so a failed or empty send does not reduce the
            // total. For example, 10 then -1 then 5 gives 15.
            return sentBytes > 0 ? accumulatedBytes + sentBytes : accumulatedBytes;
        }

        public static int SendAllDigOuts_ActiveBoards(bool bVal, string sMotherBoardDen = "")
        {
            var motherBoard = GetMotherBoardForOutput(sMotherBoardDen);
            if (motherBoard == null)
            {
                return 0;
            }

            // The mother's own result starts the total, and only the daughters' results go through
            // AddSentBytes.
            var totalSent = motherBoard.SendAllDigOuts(bVal);
            foreach (var daughter in GetDaughtersSnapshot<DigOutputsDaughter>(motherBoard, ConsS.SimCardBoardIDDigOutputsDaughter, ConsS.SimCardBoardIDIOTestDaughter))
            {
                totalSent = AddSentBytes(totalSent, daughter.SendAllDigOuts(bVal));
            }

            return totalSent;
        }

        /// <summary>
        /// The telegram is sent to all detected mother boards
        /// </summary>
        /// <param name="bVal">status</param>
        public static int SendAllDigOuts_AllBoards(bool bVal)
        {
            var totalSent = 0;
            var boards = MotherBoardsList;
            if (boards == null)
            {
                return totalSent;
            }

            foreach (var oSC in boards)
            {
                // Null entries in the copy are skipped rather than stopping the whole broadcast.
                if (oSC == null)
                {
                    continue;
                }

                totalSent = AddSentBytes(totalSent, oSC.SendAllDigOuts(bVal));

                foreach (var daughter in GetDaughtersSnapshot<DigOutputsDaughter>(oSC, ConsS.SimCardBoardIDDigOutputsDaughter, ConsS.SimCardBoardIDIOTestDaughter))
                {
                    totalSent = AddSentBytes(totalSent, daughter.SendAllDigOuts(bVal));
                }
            }

            return totalSent;
        }

        /// <summary>
        /// The telegram is sent to the actual board
        /// </summary>
        /// <param name="iOutNr">Number of relay, 1-8</param>
        /// <param name="bPrevOff"></param>
        /// <param name="sMotherBoardDen"></param>
        public static int SendOnDigOut_ActiveBoards(int iOutNr, bool bPrevOff = true, string sMotherBoardDen = "")
        {
            var motherBoard = GetMotherBoardForOutput(sMotherBoardDen);
            if (motherBoard == null)
            {
                return 0;
            }

            var totalSent = 0;
            // With bPrevOff, relay iOutNr-1 is switched off before iOutNr is switched on. Stepping
            // through relays this way leaves one lit. For iOutNr 3, relay 2 goes off and relay 3
            // on. For iOutNr 1 nothing is switched off; there is no wrap to relay 8.
            if (bPrevOff && iOutNr > 1)
            {
                totalSent = AddSentBytes(totalSent, motherBoard.SendDigOut(iOutNr - 1, false));
            }

            totalSent = AddSentBytes(totalSent, motherBoard.SendDigOut(iOutNr, true));

            foreach (var daughter in GetDaughtersSnapshot<DigOutputsDaughter>(motherBoard, ConsS.SimCardBoardIDDigOutputsDaughter, ConsS.SimCardBoardIDIOTestDaughter))
            {
                if (bPrevOff && iOutNr > 1)
                {
                    totalSent = AddSentBytes(totalSent, daughter.SendDigOut(iOutNr - 1, false));
                }

                totalSent = AddSentBytes(totalSent, daughter.SendDigOut(iOutNr, true));
            }
            return totalSent;
        }

        /// <summary>
        /// The telegram is sent to the active mother board only. Daughter boards must be supplied with this signal by separate telegrams
        /// </summary>
        /// <param name="iOutNr">Number of relay, 1-8</param>
        /// <param name="bPrevOff"></param>
        /// <param name="sMotherBoardDen"></param>
        public static int SendOnDigOut_ActiveMother(int iOutNr, bool bPrevOff = true, string sMotherBoardDen = "")
        {
            var motherBoard = GetMotherBoardForOutput(sMotherBoardDen);
            if (motherBoard == null)
            {
                return 0;
            }

            var totalSent = 0;
            if (bPrevOff && iOutNr > 1)
            {
                totalSent = AddSentBytes(totalSent, motherBoard.SendDigOut(iOutNr - 1, false));
            }
            totalSent = AddSentBytes(totalSent, motherBoard.SendDigOut(iOutNr, true));

            return totalSent;
        }

        /// <summary>
        /// The telegram is sent to all detected mother boards and their digital output daughter boards
        /// </summary>
        /// <param name="iOutNr">Number of relay, 1-8</param>
        /// <param name="bPrevOff"></param>
        public static int SendOnDigOut_AllBoards(int iOutNr, bool bPrevOff = true)
        {
            var totalSent = 0;
            var boards = MotherBoardsList;
            if (boards == null)
            {
                return totalSent;
            }

            foreach (var oSC in boards)
            {
                if (oSC == null)
                {
                    continue;
                }

                if (bPrevOff && iOutNr > 1)
                {
                    totalSent = AddSentBytes(totalSent, oSC.SendDigOut(iOutNr - 1, false));
                }

                totalSent = AddSentBytes(totalSent, oSC.SendDigOut(iOutNr, true));

                foreach (var daughter in GetDaughtersSnapshot<DigOutputsDaughter>(oSC, ConsS.SimCardBoardIDDigOutputsDaughter, ConsS.SimCardBoardIDIOTestDaughter))
                {
                    if (bPrevOff && iOutNr > 1)
                    {
                        totalSent = AddSentBytes(totalSent, daughter.SendDigOut(iOutNr - 1, false));
                    }

                    totalSent = AddSentBytes(totalSent, daughter.SendDigOut(iOutNr, true));
                }
            }

            return totalSent;
        }
        // ===============
        // Displays
        // ================
        /// <summary>
        /// Sends display values of all displays of all daughter boards connected. Use ConsS.DisplaysConversion or ConvertAsciiToDisplays to convert to display bytes
        /// </summary>
        /// <param name="iVal">Display values as bytes</param>
        /// <param name="bKeepPrevValInGroup">Send other values in the same channel. Faster</param>
        /// <param name="sMotherBoardDen"></param>
        public static int SendAllDisp_ActiveBoards(byte iVal, bool bKeepPrevValInGroup = true, string sMotherBoardDen = "")
        {
            var motherBoard = GetMotherBoardForOutput(sMotherBoardDen);
            if (motherBoard == null)
            {
                return 0;
            }

            var totalSent = motherBoard.SendAllDisp(iVal, bKeepPrevValInGroup, sending: false);

            foreach (var daughter in GetDaughtersSnapshot<DisplaysDaughter>(motherBoard, ConsS.SimCardBoardIDDisplaysDaughter, ConsS.SimCardBoardIDDispDigInDaughter))
            {
                totalSent = AddSentBytes(totalSent, daughter.SendAllDisp(iVal, bKeepPrevValInGroup, sending: false));
            }

            return totalSent;
        }

        /// <summary>
        /// Sends a string to all detected displays of all mother boards 
        /// The string may exceed 3 byte.The following bytes will be sent to the following displays
        /// </summary>
        /// <param name="sVal">string of any value</param>
        /// <param name="bKeepPrevValInGroup">Send other values in the same channel. Faster</param>
        public static int SendAllDisp_AllBoards(string sVal, bool bKeepPrevValInGroup = true)
        {
            // Empty text sends nothing and returns 0.
            if (string.IsNullOrEmpty(sVal))
            {
                return 0;
            }

            var totalSent = 0;
            var boards = MotherBoardsList;
            if (boards == null)
            {
                return totalSent;
            }

            foreach (var oSC in boards)
            {
                if (oSC == null)
                {
                    continue;
                }

                totalSent = AddSentBytes(totalSent, oSC.SendAllDisp(sVal, bKeepPrevValInGroup, sending: false));

                foreach (var daughter in GetDaughtersSnapshot<DisplaysDaughter>(oSC, ConsS.SimCardBoardIDDisplaysDaughter, ConsS.SimCardBoardIDDispDigInDaughter))
                {
                    totalSent = AddSentBytes(totalSent, daughter.SendAllDisp(sVal, bKeepPrevValInGroup));
                }
            }

            return totalSent;
        }

        /// <summary>
        /// Sends display values of all displays of all mother boards. Use ConsS.DisplaysConversion or ConvertAsciiToDisplays to convert to display bytes
        /// </summary>
        /// <param name="iVal">Display values as bytes</param>
        /// <param name="bKeepPrevValInGroup">Send other values in the same channel. Faster</param>
        public static int SendAllDisp_AllBoards(byte iVal, bool bKeepPrevValInGroup = true)
        {
            var totalSent = 0;
            var boards = MotherBoardsList;
            if (boards == null)
            {
                return totalSent;
            }

            foreach (var oSC in boards)
            {
                if (oSC == null)
                {
                    continue;
                }

                totalSent = AddSentBytes(totalSent, oSC.SendAllDisp(iVal, bKeepPrevValInGroup, sending: false));

                foreach (var daughter in GetDaughtersSnapshot<DisplaysDaughter>(oSC, ConsS.SimCardBoardIDDisplaysDaughter, ConsS.SimCardBoardIDDispDigInDaughter))
                {
                    totalSent = AddSentBytes(totalSent, daughter.SendAllDisp(iVal, bKeepPrevValInGroup, sending: false));
                }
            }

            return totalSent;
        }

        /// <summary>
        /// Sends a display value of one display of the daughter board connected
        /// Use ConsS.DisplaysConversion or ConvertAsciiToDisplays to convert to display bytes
        /// </summary>
        /// <param name="iDispNr">Display nr in group - 1, 2 or 3</param>
        /// <param name="sVal">Hex value as text. Use ConsS.DisplaysConversion, -1=no display</param>
        /// <param name="bKeepPrevValInGroup">true: send other values in the same channel. Faster</param>
        /// <param name="sMotherBoardDen"></param>
        public static int SendOnDisp_ActiveBoards(byte iDispNr, string sVal, bool bKeepPrevValInGroup = true, string sMotherBoardDen = "")
        {
            var motherBoard = GetMotherBoardForOutput(sMotherBoardDen);
            if (motherBoard == null)
            {
                return 0;
            }

            var totalSent = motherBoard.SendDisplay(iDispNr, sVal, bKeepPrevValInGroup, sending: false);

            foreach (var daughter in GetDaughtersSnapshot<DisplaysDaughter>(motherBoard, ConsS.SimCardBoardIDDisplaysDaughter, ConsS.SimCardBoardIDDispDigInDaughter))
            {
                totalSent = AddSentBytes(totalSent, daughter.SendDisplay(iDispNr, sVal, bKeepPrevValInGroup, sending: false));
            }

            return totalSent;
        }

        /// <summary>
        /// Sends a display value of displays of the active mother board. Does not address daughter boards
        /// Use ConsS.DisplaysConversion or ConvertAsciiToDisplays to convert to display bytes
        /// </summary>
        /// <param name="iDispNr">Display nr in group - 1, 2 or 3</param>
        /// <param name="sVal">Hex value as text. Use ConsS.DisplaysConversion, -1=no display</param>
        /// <param name="bKeepPrevValInGroup">true: send other values in the same channel. Faster</param>
        /// <param name="sMotherBoardDen"></param>
        public static int SendOnDisp_ActiveMother(byte iDispNr, string sVal, bool bKeepPrevValInGroup = true, string sMotherBoardDen = "")
        {
            var motherBoard = GetMotherBoardForOutput(sMotherBoardDen);
            return motherBoard != null ? motherBoard.SendDisplay(iDispNr, sVal, bKeepPrevValInGroup, sending: false) : 0;
        }

        /// <summary>
        /// Sends a display value of displays of all detected daughter boards connected.
        /// Use ConsS.DisplaysConversion or ConvertAsciiToDisplays to convert to display bytes
        /// </summary>
        /// <param name="iDispNr">Display nr in group - 1, 2 or 3</param>
        /// <param name="sVal">Hex value as text. Use ConsS.DisplaysConversion, -1=no display</param>
        /// <param name="bKeepPrevValInGroup">true: send other values in the same channel. Faster</param>
        public static int SendDisp_AllBoards(byte iDispNr, string sVal, bool bKeepPrevValInGroup = true)
        {
            var totalSent = 0;
            var boards = MotherBoardsList;
            if (boards == null)
            {
                return totalSent;
            }

            foreach (var oSC in boards)
            {
                if (oSC == null)
                {
                    continue;
                }

                totalSent = AddSentBytes(totalSent, oSC.SendDisplay(iDispNr, sVal, bKeepPrevValInGroup, sending: false));

                foreach (var daughter in GetDaughtersSnapshot<DisplaysDaughter>(oSC, ConsS.SimCardBoardIDDisplaysDaughter, ConsS.SimCardBoardIDDispDigInDaughter))
                {
                    totalSent = AddSentBytes(totalSent, daughter.SendDisplay(iDispNr, sVal, bKeepPrevValInGroup, sending: false));
                }
            }

            return totalSent;
        }

        /// <summary>
        /// Sends a sentence to all displays and sets the brightness of all displays, too
        /// Use ConsS.DisplaysConversion or ConvertAsciiToDisplays to convert to display bytes
        /// </summary>
        /// <param name="sVal">Sentence with optional dots and commas, at least 1 letter, much more possible</param>
        /// <param name="iBrightness">0-255  from 0.4 to 0.98</param>
        /// <param name="bKeepPrevValInGroup">Send other values in the same channel. Faster</param>
        public static int SendBrightness_AllBoards(string sVal, byte iBrightness, bool bKeepPrevValInGroup = true)
        {
            // Empty text returns 0 before any board is touched, so the brightness is not changed
            // either.
            if (string.IsNullOrEmpty(sVal))
            {
                return 0;
            }

            var totalSent = 0;
            var boards = MotherBoardsList;
            if (boards == null)
            {
                return totalSent;
            }

            foreach (var oSC in boards)
            {
                if (oSC == null)
                {
                    continue;
                }

                // Brightness is assigned on each board before its text is sent, on the mother and
                // separately on each display daughter.
                oSC.DisplaysBrightness = iBrightness;
                totalSent = AddSentBytes(totalSent, oSC.SendAllDisp(sVal, bKeepPrevValInGroup, sending: false));

                foreach (var daughter in GetDaughtersSnapshot<DisplaysDaughter>(oSC, ConsS.SimCardBoardIDDisplaysDaughter, ConsS.SimCardBoardIDDispDigInDaughter))
                {
                    daughter.DisplaysBrightness = iBrightness;
                    totalSent = AddSentBytes(totalSent, daughter.SendAllDisp(sVal, bKeepPrevValInGroup));
                }
            }

            return totalSent;
        }

        // ======================
        // Servo boards
        // ====================
        /// <summary>
        /// Send the value to a servo board
        /// </summary>
        /// <param name="iServo">Servo nr 1-8 and all</param>
        /// <param name="iVal"></param>
        /// <param name="sMotherBoardDen"></param>
        public static int SendServo_ActiveBoard(ServoNo iServo, byte iVal, string sMotherBoardDen = "")
        {
            var motherBoard = GetMotherBoardForOutput(sMotherBoardDen);
            if (motherBoard == null)
            {
                return 0;
            }

            var totalSent = 0;
            // Only servo daughters are addressed, never the mother itself. Each one has all servos
            // activated before its value is sent.
            foreach (var oSC in GetDaughtersSnapshot<ServosDaughter>(motherBoard, ConsS.SimCardBoardIDServosDaughter))
            {
                oSC.ActivateAllServos(true);
                totalSent = AddSentBytes(totalSent, oSC.SendServo(iServo, iVal, 0));
            }

            return totalSent;
        }

        /// <summary>
        /// Send the value to a servo board
        /// </summary>
        /// <param name="iServo">Servo nr 1-8</param>
        /// <param name="iVal"></param>
        public static int SendServo_AllBoards(ServoNo iServo, byte iVal)
        {
            var totalSent = 0;
            var boards = MotherBoardsList;
            if (boards == null)
            {
                return totalSent;
            }

            foreach (var oSC in boards)
            {
                if (oSC == null)
                {
                    continue;
                }

                foreach (var servoBoard in GetDaughtersSnapshot<ServosDaughter>(oSC, ConsS.SimCardBoardIDServosDaughter))
                {
                    servoBoard.ActivateAllServos(true);
                    totalSent = AddSentBytes(totalSent, servoBoard.SendServo(iServo, iVal, 0));
                }
            }

            return totalSent;
        }


        /// <summary>
        /// Gets the actual value of a pot
        /// </summary>
        /// <param name="iPot">Pot nr</param>
        /// <param name="sMotherBoardDen">Mother for pot nr</param>
        private int GetPotVal(byte iPot, string sMotherBoardDen = "")
        {
            int iRet = 0;

            if (string.IsNullOrEmpty(sMotherBoardDen)) { sMotherBoardDen = ActiveMotherBoard; }

            SimCardMother oSCM = (SimCardMother)Find(sMotherBoardDen);
            if (oSCM != null)
            {
                iRet = oSCM.GetPotVal(iPot);
            }

            return iRet;
        }
        // ===================================
        /// <summary>
        /// Converts an ascii string to a display protocol byte array
        /// </summary>
        /// <param name="sVal"></param>
        /// <param name="bReverse">Optional, to be used in displays connected in another order to the SC</param>
        public static byte[] ConvertAsciiToDisplays(string sVal, bool bReverse = false)
        {
            if (string.IsNullOrEmpty(sVal))
            {
                return Array.Empty<byte>();
            }

            // Text is upper-cased first, so lower-case letters map like capitals. ASCII encoding
            // turns characters outside ASCII into '?'. The result has one byte per character.
            var sourceBytes = Encoding.ASCII.GetBytes(sVal.ToUpperInvariant());
            var oTelDisplays = new byte[sourceBytes.Length];
            // In reverse mode the array is filled from the end. For "AB", index 1 gets the code
            // for A and index 0 the code for B.
            var iCounter = bReverse ? sourceBytes.Length - 1 : 0;
            for (var iInd = 0; iInd < sourceBytes.Length; iInd++)
            {
                var iVal = sourceBytes[iInd];
                // Bytes beyond the table length get the character code of 'Z' directly, not a
                // table entry.
                oTelDisplays[iCounter] = iVal < ConsS.ConvertAsciiToDisp.Length
                    ? ConsS.ConvertAsciiToDisp[iVal]
                    : (byte)'Z';
                iCounter += bReverse ? -1 : 1;
            }
            return oTelDisplays;
        }
        /// <summary>
        /// Converts an ascii string to a segment, e.g. "A"
        /// </summary>
        /// <param name="iVal">Segment Nr according ascii table</param>
        public static byte ConvertAsciiToSegment(int iVal)
        {
            // Negative or out-of-range codes get the same 'Z' fallback as ConvertAsciiToDisplays.
            if (iVal < 0 || iVal >= ConsS.ConvertAsciiToDisp.Length)
            {
                return (byte)'Z';
            }
            return ConsS.ConvertAsciiToDisp[iVal];
        }


        /// <summary>
        /// Pings and ip address
        /// </summary>
        /// <param name="sIP">the ip address</param>
        public static bool Ping(string sIP)
        {
            if (string.IsNullOrWhiteSpace(sIP))
            {
                return false;
            }

            try
            {
                using Ping pingSender = new Ping();
                var options = new PingOptions
                {
                    DontFragment = false
                };

                var buffer = Encoding.ASCII.GetBytes("ping");
                // The timeout is 120 ms and the payload is the four bytes of "ping".
                var reply = pingSender.Send(sIP, 120, buffer, options);
                // Any status other than Success, such as TimedOut, returns false. Only the three
                // exception types below are turned into false; others propagate.
                return reply != null && reply.Status == IPStatus.Success;
            }
            catch (PingException)
            {
                return false;
            }
            catch (SocketException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a list of local ip addresses
        /// </summary>
        public static List<string> FindLocalIPAddresses(IPHostEntry host)
        {
            var result = new List<string>();
            foreach (var ip in host.AddressList)
            {
                // Only IPv4 addresses are returned; IPv6 entries of the host are skipped.
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    result.Add(ip.ToString());
                }
            }
            return result;
        }
        /// <summary>
        /// Host name from ip address
        /// </summary>
        /// <param name="ipAddress">ip address</param>
        /// <returns></returns>
        public static string GetHostName(string ipAddress)
        {
            try
            {
                // Only SocketException is turned into null; other exceptions from the lookup
                // propagate.
                IPHostEntry entry = Dns.GetHostEntry(ipAddress);
                return entry?.HostName;
            }
            catch (SocketException) { }

            return null; // Probably invalid IP
        }

        /// <summary>
        /// Mac address from ip address
        /// </summary>
        /// <param name="ipAddress">ip address</param>
        public static string GetMacAddress(string ipAddress)
        {
            // Input that does not parse as an IP address returns "OWN Machine" without starting
            // arp. The arp argument is built from the parsed address, not from the raw text.
            if (!IPAddress.TryParse(ipAddress, out var parsedAddress))
            {
                return "OWN Machine";
            }

            var pProcess = new System.Diagnostics.Process
            {
                StartInfo =
                {
                    FileName = "arp",
                    Arguments = "-a " + parsedAddress,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                }
            };
            pProcess.Start();
            var strOutput = pProcess.StandardOutput.ReadToEnd();
            var substrings = strOutput.Split('-');
            // Fewer than nine '-'-separated pieces means no MAC was printed. Otherwise the MAC is
            // rebuilt from pieces 3 to 8, keeping the last two characters of piece 3 and the first
            // two of piece 8 to drop the surrounding text.
            if (substrings.Length > 8)
            {
                return substrings[3].Substring(Math.Max(0, substrings[3].Length - 2))
                         + "-" + substrings[4]
                         + "-" + substrings[5]
                         + "-" + substrings[6]
                         + "-" + substrings[7]
                         + "-" + substrings[8].Substring(0, 2);
            }
            else
            {
                return "OWN Machine";
            }
        }

        /// <summary>
        /// List of local ip addressws
        /// </summary>
        /// <param name="sIPBody">The body of the ip addresses as 192168178, empty for all ip addresses</param>
        public static List<IpAddressStr> GetLocalIPList_ByUDP(string sIPBody)
        {
            var oRet = new List<IpAddressStr>();
            // The first three octets are compared with their dots removed, so 127.0.0.x becomes
            // "12700" and loopback addresses are excluded.
            var sEntryIP = "12700";
            var cIP = "";
            foreach (var ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    foreach (var ip in ni.GetIPProperties().UnicastAddresses)
                    {
                        var cSegm = ip.Address.ToString().Split('.');
                        if (cSegm.Length > 3)
                        {
                            cIP = cSegm[0] + cSegm[1] + cSegm[2];
                        }
                        else
                        {
                            cIP = "";
                        }
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork && cIP != sEntryIP)
                        {
                            var oIP = new IpAddressStr { IP = ip.Address.ToString(), Den = ni.Description };
                            // An empty sIPBody returns every IPv4 address found. A null sIPBody
                            // matches none and returns an empty list.
                            if (sIPBody == "")
                            {
                                oRet.Add(oIP);
                            }
                            else
                            {
                                if (sIPBody == cIP)
                                {
                                    oRet.Add(oIP);
                                }
                            }
                        }
                    }
                }
            }
            return oRet;
        }
        /// <summary>
        /// Close all boards
        /// </summary>
        public static void Close()
        {
            // Boards are deleted from a copy, because DeleteMotherBoard removes each one from the
            // shared list. A failing board is logged and the rest are still closed.
            var boards = MotherBoardsList;
            if (boards != null)
            {
                foreach (var oSC in boards)
                {
                    try
                    {
                        DeleteMotherBoard(oSC);
                    }
                    catch (Exception e)
                    {
                        OnLogMessage(null, new FsLogEventArgs("Exception SimCardsMger: Close board: " + e.Message, true));
                    }
                }
            }

            lock (MotherBoardsSync)
            {
                mlMotherBoards?.Clear();
                // After Close the active den is cleared, so output calls without an explicit den
                // send nothing until ActiveMotherBoard is set again.
                ActiveMotherBoard = null;
                KeepReceiving = false;
            }
        }
        private static byte[] miTelegram = new byte[28]; //28 byte telegram
    }
}
