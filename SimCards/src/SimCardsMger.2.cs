/*
 * Keeps one process-wide list of SimCardMother boards and acts as the hub between those boards and
 * the rest of the program. CreateMotherBoard creates or reuses a board by host port and hooks the
 * manager's private handlers to its events; those handlers re-raise everything through the static
 * events and isolate each subscriber, so a failing one cannot stop the others or the receive path.
 * Lookups and bulk operations work on copies of the list taken under MotherBoardsSync, and on
 * daughter snapshots taken under a lock on each DaughtersList, so board I/O and subscriber code
 * run without holding either lock. Output helpers target either one mother (named, or
 * ActiveMotherBoard by default) or all mothers, together with their daughters of the matching
 * type, and add up the byte counts the sends return. Close deletes every board and resets the
 * shared state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using SimDefinitions;
using SimDefinitions.Events;

namespace SimCards
{
    /// <summary>
    /// All state is static. Creating an instance only makes sure the list exists and resets
    /// KeepReceiving and ClientPort, so every instance and every static member see the same boards.
    /// </summary>
    public class SimCardsMger
    {
        #region Fields...............................
        /// <summary>
        /// Shared by every instance. It stays null until the constructor or CreateMotherBoard
        /// creates it, which is why readers check for null; the field and its contents are read and
        /// changed under MotherBoardsSync.
        /// </summary>
        private static List<SimCardMother> mlMotherBoards;
        /// <summary>
        /// Guards mlMotherBoards only. A board's DaughtersList is locked on the list object itself,
        /// and the code here never holds both locks at the same time.
        /// </summary>
        private static readonly object MotherBoardsSync = new object();

        /// <summary>
        /// Set true by the constructor, to the bKeep argument by AsyncRecInputs_AllSC, and false by
        /// Close.
        /// </summary>
        private static bool KeepReceiving = true;

        // Variable for data sent to the channels.
        private static byte[] miTelegram = new byte[28];
        #endregion

        /// <summary>
        /// Den of the mother that the output helpers, GetActiveMotherBoard and GetPotVal use when
        /// no name is given. Close sets it to null.
        /// </summary>
        public static string ActiveMotherBoard { get; set; }
        /// <summary>
        /// Reset to 1024 by every constructor call.
        /// </summary>
        public static int ClientPort { get; set; }

        #region Events
        /// <summary>
        /// Static relays for the events of every attached board. The manager's handlers pass the
        /// board's sender and args through unchanged, so subscribers can tell boards apart by
        /// sender.
        /// </summary>
        public static event EventHandler<MotherEventArgs> MotherConnected;
        public static event EventHandler<InputsEventArgs> AllInputsChanged;
        public static event EventHandler<InputsEventArgs> DigInputsChanged;
        public static event EventHandler<InputsEventArgs> AnalogInputsChanged;
        public static event EventHandler<InputsEventArgs> DaughterConfChanged;
        public static event EventHandler<OutputEventArgs> DigOutChanged;
        public static event EventHandler<ServoEventArgs> ServoValChanged;
        public static event EventHandler<DaughterEventArgs> DaughterConnected;
        public static event EventHandler<DaughterEventArgs> DaughterDisconnected;
        /// <summary>
        /// Also carries the manager's own messages about subscriber failures and undelivered
        /// MotherConnected events.
        /// </summary>
        public static event EventHandler<FsLogEventArgs> LogMessage;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor, creates the Motherboards list when required and
        /// resets the receiving state and the client port
        /// </summary>
        public SimCardsMger(int iQuantity = 10)
        {
            // The list is created once with capacity iQuantity. Later constructions keep the
            // existing list and its boards, so the capacity only sizes the first allocation.
            lock (MotherBoardsSync)
            {
                if (mlMotherBoards == null)
                    mlMotherBoards = new List<SimCardMother>(iQuantity);
            }

            // These two assignments run on every construction, even when the list already existed.
            KeepReceiving = true;
            ClientPort = 1024;
        }

        /// <summary>
        /// Each log subscriber runs in its own try block, so one that throws neither stops later
        /// subscribers nor reaches the board that raised the message. Exceptions are dropped
        /// without further logging, which keeps this method from calling itself.
        /// </summary>
        private static void InvokeLogHandlersSafely(object sender, FsLogEventArgs e)
        {
            // Working on a local copy means a subscriber removed on another thread between the
            // null check and the loop cannot cause a call through null.
            EventHandler<FsLogEventArgs> handlers = LogMessage;
            if (handlers == null)
                return;

            foreach (EventHandler<FsLogEventArgs> subscriber in handlers.GetInvocationList())
            {
                try
                {
                    subscriber(sender, e);
                }
                catch (Exception)
                {
                    // Logging must never break the UDP receive path.
                }
            }
        }

        /// <summary>
        /// Generic relay used by every event except MotherConnected and LogMessage. The caller
        /// reads the event field and passes the delegate in, so the set of subscribers is fixed at
        /// call time. A subscriber that throws is reported through the log path with the event name
        /// and the exception message, and delivery goes on with the next subscriber.
        /// </summary>
        private static void InvokeHandlersSafely<T>(EventHandler<T> handlers, object sender, T e, string eventName) where T : EventArgs
        {
            if (handlers == null)
                return;

            foreach (EventHandler<T> subscriber in handlers.GetInvocationList())
            {
                try
                {
                    subscriber(sender, e);
                }
                catch (Exception exc)
                {
                    // A Form subscriber may be gone while the background receiver is
                    // still delivering queued telegrams. Keep that race isolated.
                    InvokeLogHandlersSafely(typeof(SimCardsMger), new FsLogEventArgs($"SimCardsMger subscriber error in {eventName}: {exc.Message}", false));
                }
            }
        }

        /// <summary>
        /// Attached to each board's LogMessage. It forwards with the board as sender, through the
        /// same per-subscriber isolation.
        /// </summary>
        private static void OnLogMessage(object sender, FsLogEventArgs e)
        {
            InvokeLogHandlersSafely(sender, e);
        }

        /// <summary>
        /// Relays a board's identification with extra bookkeeping. It logs owner, Den and
        /// subscriber count before delivery, counts only subscribers that return without throwing,
        /// and asks the board to rearm its announcement when that count is zero. Example: with two
        /// subscribers where one throws, deliveredCount is 1 and nothing is rearmed. With no
        /// subscribers, or a single one that throws, the count is 0, so the board is rearmed and a
        /// log line is written.
        /// </summary>
        private static void OnMotherConnected(object sender, MotherEventArgs e)
        {
            EventHandler<MotherEventArgs> handlers = MotherConnected;
            // Used only for the log text. The delivery loop below walks the invocation list of the
            // same copied delegate.
            int subscriberCount = handlers != null
                ? handlers.GetInvocationList().Length
                : 0;
            int deliveredCount = 0;
            // e may be null; the null-conditional operators and the "<null>" text keep this log
            // line from throwing.
            InvokeLogHandlersSafely(sender, new FsLogEventArgs($"SimCardsMger forwarding MotherConnected: owner={e?.Owner ?? "<null>"}, den={e?.Den ?? "<null>"}, subscribers={subscriberCount}", false));

            if (handlers != null)
            {
                foreach (EventHandler<MotherEventArgs> subscriber in handlers.GetInvocationList())
                {
                    try
                    {
                        subscriber(sender, e);
                        // Incremented only after the call returns, so a subscriber that throws
                        // does not count as a delivery.
                        deliveredCount++;
                    }
                    catch (Exception exc)
                    {
                        // A Form subscriber may be gone while the background receiver is
                        // still delivering queued telegrams. Keep that race isolated.
                        InvokeLogHandlersSafely(typeof(SimCardsMger), new FsLogEventArgs($"SimCardsMger subscriber error in MotherConnected: {exc.Message}", false));
                    }
                }
            }

            // A window can attach after the telegram that identified this board
            // arrived. Reset the one-shot state when there were no recipients so
            // the next valid SimCard packet in the same UDP window retries.
            if (deliveredCount == 0 && sender is SimCardMother mother)
            {
                // Only a sender that is a SimCardMother can be rearmed. With any other sender an
                // undelivered event is not retried and no log line is written.
                mother.ResetMotherConnectedAnnouncement();
                InvokeLogHandlersSafely(mother, new FsLogEventArgs("MotherConnected was not delivered downstream. The next SimCard packet will retry the announcement.", false));
            }
        }

        private static void OnDaughterConnected(object sender, DaughterEventArgs e)
        {
            // Each of these relays reads its event at call time and passes it to
            // InvokeHandlersSafely together with the event name used in the error log.
            InvokeHandlersSafely(DaughterConnected, sender, e, nameof(DaughterConnected));
        }

        private static void OnDaughterConfChanged(object sender, InputsEventArgs e)
        {
            InvokeHandlersSafely(DaughterConfChanged, sender, e, nameof(DaughterConfChanged));
        }

        private static void OnDaughterDisconnected(object sender, DaughterEventArgs e)
        {
            InvokeHandlersSafely(DaughterDisconnected, sender, e, nameof(DaughterDisconnected));
        }

        private static void OnAllInputsChanged(object sender, InputsEventArgs e)
        {
            InvokeHandlersSafely(AllInputsChanged, sender, e, nameof(AllInputsChanged));
        }
        private static void OnDigInputsChanged(object sender, InputsEventArgs e)
        {
            InvokeHandlersSafely(DigInputsChanged, sender, e, nameof(DigInputsChanged));
        }

        private static void OnAnalogInputsChanged(object sender, InputsEventArgs e)
        {
            InvokeHandlersSafely(AnalogInputsChanged, sender, e, nameof(AnalogInputsChanged));
        }

        private static void OnDigOutChanged(object sender, OutputEventArgs e)
        {
            InvokeHandlersSafely(DigOutChanged, sender, e, nameof(DigOutChanged));
        }

        private static void OnServoChanged(object sender, ServoEventArgs e)
        {
            InvokeHandlersSafely(ServoValChanged, sender, e, nameof(ServoValChanged));
        }



        #endregion

        #region Boards management
        //*************************************************************************
        #region Properties............................

        /// <summary>
        /// Get the list of Children (Motherboards), could be a copy when required
        /// from other threads
        /// </summary>
        /// <returns></returns>
        public static List<SimCardMother> MotherBoardsList
        {
            get
            {
                lock (MotherBoardsSync)
                {
                    // Returns a new list holding the current boards, so callers can enumerate it
                    // without the lock while other threads add or remove boards. The board objects
                    // themselves are shared, not copied. The result is null until the list exists.
                    return mlMotherBoards == null
                        ? null
                        : new List<SimCardMother>(mlMotherBoards);
                }
            }
        }

        /// <summary>
        /// Gets the SimCardMother whose Den is ActiveMotherBoard, or null
        /// </summary>
        public static SimCardMother GetActiveMotherBoard
        {
            // Looks up by Den through Find(string), so the result is null when ActiveMotherBoard
            // is null, empty or names no board.
            get => (SimCardMother)Find(ActiveMotherBoard);
        }


        #endregion

        //*************************************************************************
        #region Public methods........................

        /// <summary>
        /// Gets the SimCardMother associated to giveniPort
        /// </summary>
        public static SimCardMother FindMother(int iHostPort)
        {
            lock (MotherBoardsSync)
            {
                // Returns the first board with this HostPort, or null. CreateMotherBoard uses the
                // same key, so it creates at most one board per port.
                return mlMotherBoards?.Find(item => item.HostPort == iHostPort);
            }
        }

        /// <summary>
        /// Gets the SimCardMother associated to given IP
        /// </summary>
        public static SimCardMother FindMother(string sIP)
        {
            // Compares against each board's GetIP() on a snapshot, so GetIP runs outside
            // MotherBoardsSync. The first match wins.
            List<SimCardMother> lMotherBoards = MotherBoardsList;
            if (lMotherBoards != null)
            {
                foreach (SimCardMother item in lMotherBoards)
                {
                    if (sIP == item.GetIP())
                        return item;
                }
            }
            return null;
        }

        //Gets the SCCard object based on iID (ID) the board identification.
        public static SimCard Find(SimCardBoardID iID)
        {
            lock (MotherBoardsSync)
            {
                // Only the motherboard list is searched; daughter boards are not visited by this
                // overload.
                return mlMotherBoards?.Find(item => item.ID == iID);
            }
        }

        /// <summary>
        /// Gets the SCCard object based on its Den: name of the card.
        /// If Den contains a '-' assumes that is a daughter card name
        /// plus iui Board number, search the object into the SimCardDaughter
        /// list of the associated SimCardMother to the daughter, if not,
        /// search the object only on the SimCardMother boards list
        /// </summary>
        /// <param name="sDen"></param>
        /// <returns></returns>
        public static SimCard Find(string sDen)
        {
            SimCardMother smAssocMother = null;
            List<SimCardMother> lMotherBoards = MotherBoardsList;

            // A null or empty Den returns null before any search.
            if (string.IsNullOrEmpty(sDen))
                return null;

            // Example: "M1-3" takes the text before the first '-', "M1", finds that mother in the
            // snapshot, and then looks for a daughter whose full Den is "M1-3". A Den that starts
            // with '-' searches for a mother with an empty Den.
            if (sDen.IndexOf("-") > -1)
            {
                string sMotherDen = sDen.Substring(0, sDen.IndexOf("-"));

                smAssocMother = lMotherBoards?.Find(item => item.Den == sMotherDen);
                
                if (smAssocMother != null)
                {
                    // Daughter lists are locked on the list object itself, the same object
                    // GetDaughtersSnapshot locks, so this search is coordinated with any code that
                    // follows that convention.
                    lock (smAssocMother.DaughtersList)
                    {
                        return smAssocMother.DaughtersList.Find(item => item.Den == sDen);
                    }
                }

                // If no mother matches, the result is null; the mother list is not searched for
                // the full Den in this branch.
                return null;
            }
            else
            {
                // Without a '-', only mothers are matched, by exact Den.
                return lMotherBoards?.Find(item => item.Den == sDen);
            }
        }

        /// <summary>
        /// Finds the SimCardMother associated to an owner
        /// </summary>
        /// <param name="sOwner">SimCardMother associated owner</param>
        /// <returns>SimCardMother object</returns>
        public static SimCardMother FindByOwner(string sOwner)
        {
            // Null or empty owners return null without taking the lock. Otherwise the first board
            // whose Owner equals sOwner is returned.
            if (!string.IsNullOrEmpty(sOwner))
            {
                lock (MotherBoardsSync)
                {
                    return mlMotherBoards?.Find(item => item.Owner == sOwner);
                }
            }
            return null;
        }



        /// <summary>
        /// Gets the SCCard object based on its ID: board identification and
        /// its DEN: name of the card. Motherboards are searched by ID and Den,
        /// daughter boards by Den in the daughters list of the SimCardMother
        /// named by the part of Den before the '-'
        /// </summary>
        /// <param name="iBoardID"></param>
        /// <param name="sDen"></param>
        /// <returns></returns>
        public static SimCard Find(SimCardBoardID iBoardID, string sDen)
        {
            SimCardMother smAssocMother = null;
            List<SimCardMother> lMotherBoards = MotherBoardsList;

            if (string.IsNullOrEmpty(sDen))
                return null;

            // When the list does not exist yet, the method returns null before it looks at the ID.
            if (lMotherBoards != null)
            {
                switch (iBoardID)
                {
                    //*** MotherBoard ***
                    case SimCardBoardID.MotherSC:
                        // Mothers must match both the ID and the Den.
                        return lMotherBoards?.Find(item => item.ID == iBoardID && item.Den == sDen);
                    //*** DaughterBoard ***
                    case SimCardBoardID.SensWithDispsSC:
                    case SimCardBoardID.SensRegisteredSC:
                    case SimCardBoardID.ServoActuatorsSC:
                    case SimCardBoardID.OutRelaysOptocouplersSC:
                    case SimCardBoardID.OutRelaysOptocouplersBigSC:
                    case SimCardBoardID.DispsLedsSC:
                    case SimCardBoardID.DispsLedsOscCoolerSC:
                    case SimCardBoardID.OtherSimCardBoards:
                        // Unlike Find(string), this needs at least one character before the '-'; a
                        // Den that starts with '-' or has none falls through to null. Only the
                        // daughter's Den is compared, not its ID, so every daughter ID listed here
                        // finds the same card for a given Den.
                        int iMotherBoardSepIndex = sDen.IndexOf("-");
                        if (iMotherBoardSepIndex > 0)
                        {
                            string sMotherDen = sDen.Substring(0, iMotherBoardSepIndex);
                            smAssocMother = lMotherBoards?.Find(item => item.Den == sMotherDen);
                            if (smAssocMother != null)
                            {
                                lock (smAssocMother.DaughtersList)
                                {
                                    return smAssocMother.DaughtersList.Find(item =>
                                        item.Den == sDen);
                                }
                            }
                        }
                        // IDs not listed in the switch also end up here and return null.
                        break;
                }    
            }
            else
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Find all SimCardMother associated to a certain board type
        /// </summary>
        /// <param name="iBoardID">type of SimCardBoardID to find</param>
        /// <returns>list of SimCardMother objects</returns>
        public static List<SimCardMother> FindAll(SimCardBoardID iBoardID)
        {
            // Returns a new list of the mothers with this ID. It is empty when none match and null
            // when the list does not exist.
            lock (MotherBoardsSync)
            {
                return mlMotherBoards?.FindAll(item => item.ID == iBoardID);
            }
        }

        /// <summary>
        /// Gives a board one subscription to each manager handler. Removing a handler that is not
        /// attached does nothing in C#, so each remove-then-add pair leaves a single copy whether
        /// the board is new or already hooked, as long as handlers are only added through this
        /// method. Null boards are ignored.
        /// </summary>
        private static void AttachMotherBoardHandlers(SimCardMother board)
        {
            if (board == null)
                return;

            // Remove only this manager's delegates before adding them again so
            // the helper is safe to call from several create/replay paths.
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
        /// Replays already-known SimCard identifications to current subscribers.
        /// Useful when another process or window attaches after UDP discovery.
        /// </summary>
        public static int ReplayMotherConnectedEvents()
        {
            // Each board in a snapshot is rehooked first, so its events reach OnMotherConnected
            // and today's subscribers, and is then asked to raise MotherConnected again. The
            // return value counts the boards whose RaiseMotherConnectedIfIdentified returned true;
            // boards that return false are still rehooked. Returns 0 when no list exists.
            int replayedCount = 0;
            List<SimCardMother> boards = MotherBoardsList;
            if (boards == null)
                return replayedCount;

            foreach (SimCardMother board in boards)
            {
                AttachMotherBoardHandlers(board);

                if (board.RaiseMotherConnectedIfIdentified())
                    replayedCount++;
            }

            return replayedCount;
        }


        /// <summary>
        /// Create a new SimCardMother object and subscribes the SimCardsMger
        /// to its events
        /// </summary>
        /// <param name="iHostPort">iHostPort number to receive SimCard packets</param>
        /// <param name="sOwner">Owner of the SimCardMother object</param>
        /// <returns></returns>
        public static SimCardMother CreateMotherBoard(int iHostPort, string sOwner)
        {
            try
            {
                SimCardMother oMother;
                bool isExistingBoard;

                // Lookup and insertion share one lock, so two callers with the same port cannot
                // both create a board.
                lock (MotherBoardsSync)
                {
                    if (mlMotherBoards == null)
                        mlMotherBoards = new List<SimCardMother>();

                    // HostPort is the identity key here; sOwner plays no part in the lookup.
                    oMother = mlMotherBoards.Find(item => item.HostPort == iHostPort);
                    isExistingBoard = oMother != null;

                    if (oMother == null)
                    {
                        // The constructor runs under MotherBoardsSync. If it throws, nothing is
                        // added and the exception goes to the catch blocks below.
                        oMother = new SimCardMother(iHostPort, sOwner);
                        mlMotherBoards.Add(oMother);
                    }
                    else
                    {
                        // Keep the local owner in sync with the value received from UDP.
                        oMother.Owner = sOwner;
                    }
                }

                // Hooking and the replay below run after the lock is released, so subscriber code
                // reached through OnMotherConnected never runs while MotherBoardsSync is held.
                AttachMotherBoardHandlers(oMother);

                // Existing objects can be identified by an earlier telegram while
                // this method only discovers the shared HostPort entry. Replay the
                // one-shot discovery event for an immediate form response.
                if (isExistingBoard)
                    oMother.RaiseMotherConnectedIfIdentified();

                // For a port that is already known, this is the earlier object with the new owner,
                // not a new board.
                return oMother;
            }
            catch (SocketException exc)
            {
                // Both catch blocks log the message and the failing method with the error flag
                // set, then rethrow with throw; so the caller still gets the original exception
                // and stack trace.
                OnLogMessage(null, new FsLogEventArgs(string.Format("Exception SimCardsMger: CreateMotherBoard: {0} / {1}", exc.Message, exc.TargetSite), true));
                throw;
            }
            catch (Exception exc)
            {
                OnLogMessage(null, new FsLogEventArgs(string.Format("Exception SimCardsMger: CreateMotherBoard: {0} / {1}", exc.Message, exc.TargetSite), true));
                throw;
            }
        }

        /// <summary>
        /// Deletes a SimCardMother object and unsubscribes the SimCardsMger
        /// to its events, be sure to release any associated resource too
        /// </summary>
        /// <param name="oSC">SimCardMother object to delete</param>
        public static bool DeleteMotherBoard(SimCardMother oSC)
        {
            // Returns false for null, for a list that does not exist, or for a board that is not
            // in the list; in those cases nothing is detached or closed.
            if (oSC == null)
                return false;

            try
            {
                lock (MotherBoardsSync)
                {
                    if (mlMotherBoards == null || !mlMotherBoards.Remove(oSC))
                        return false;
                }

                // Handlers are detached before Close and Dispose, so anything the board raises
                // while shutting down no longer reaches the manager's subscribers.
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

                // Close runs before Dispose. If either throws, the board is already out of the
                // list and detached; the exception is logged and rethrown, so the method does not
                // return true.
                oSC.Close();
                oSC.Dispose();
            }
            catch (SocketException exc)
            {
                OnLogMessage(null, new FsLogEventArgs(string.Format("Exception SimCardsMger: DeleteMotherBoard: {0} / {1}", exc.Message, exc.TargetSite), true));
                throw;
            }
            catch (Exception exc)
            {
                OnLogMessage(null, new FsLogEventArgs(string.Format("Exception SimCardsMger: DeleteMotherBoard: {0} / {1}", exc.Message, exc.TargetSite), true));
                throw;
            }
            return true;
        }


        #region Inputs methods........................

        // Used to launch asynchronously the sc.AsyncReceiveInputs for each of the SC present in the list
        public static void AsyncRecInputs_AllSC(bool bKeep = true, bool bConsole = false)
        {
            // Works on a snapshot. Boards that already have a UdpClient are skipped, so a second
            // call only starts receiving on boards that have none.
            List<SimCardMother> lMotherBoards = MotherBoardsList;
            if (lMotherBoards == null)
                return;

            foreach (SimCardMother sc in lMotherBoards)
            {
                if (sc.UdpClient != null)
                    continue;

                sc.AsyncReceiveInputs(bConsole);
            }
            // KeepReceiving is updated only after every eligible board has been started, and not
            // at all when the list does not exist.
            KeepReceiving = bKeep;
        }

        // Receives inputs from all SimCards that must be connected synchronouly in a BIG loop, are synchronous a second funcion must be called to retreive all inputs after ALL SimCards sent all their inputs
        public static void ReceiveInputs_AllSC(bool bManageInputs = true, bool bConsole = false)
        {
            // Calls each mother's ReceiveInputs one after another on the caller's thread, in list
            // order.
            List<SimCardMother> lMotherBoards = MotherBoardsList;
            if (lMotherBoards == null)
                return;

            foreach (SimCardMother mother in lMotherBoards)
            {
                mother.ReceiveInputs(bManageInputs, bConsole);
            }
        }

        #endregion


        #region Outputs method........................
        // Motherboard writings are to active boards (ordered).
        private static SimCardMother GetMotherBoardForOutput(string motherBoardDen)
        {
            // Blank or whitespace names fall back to ActiveMotherBoard. Any match that is not a
            // SimCardMother becomes null through the as cast, and the output helpers then send
            // nothing and return 0.
            return Find(string.IsNullOrWhiteSpace(motherBoardDen) ? ActiveMotherBoard : motherBoardDen) as SimCardMother;
        }

        /// <summary>
        /// Builds the list of daughters that are of type TDaughter and whose ID is one of
        /// acceptedIds; both tests must pass. The copy is made under a lock on DaughtersList and
        /// returned, so the sends that follow run without the lock. A null mother or daughter list,
        /// or no accepted IDs, gives an empty list rather than null.
        /// </summary>
        private static List<TDaughter> GetDaughtersSnapshot<TDaughter>(
            SimCardMother motherBoard,
            params SimCardBoardID[] acceptedIds) where TDaughter : SimCardDaughter
        {
            List<TDaughter> result = new List<TDaughter>();
            if (motherBoard?.DaughtersList == null)
                return result;

            lock (motherBoard.DaughtersList)
            {
                foreach (SimCardDaughter daughter in motherBoard.DaughtersList)
                {
                    if (!(daughter is TDaughter typedDaughter))
                        continue;

                    for (int i = 0; i < acceptedIds.Length; i++)
                    {
                        if (daughter.ID == acceptedIds[i])
                        {
                            result.Add(typedDaughter);
                            // Stopping at the first matching ID means a daughter is added once
                            // even if acceptedIds repeats an ID.
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Adds only positive counts. Example: with 28 accumulated, a sent value of 0 or -1 leaves
        /// 28, and a sent value of 14 gives 42.
        /// </summary>
        private static int AddSentBytes(int accumulatedBytes, int sentBytes)
        {
            return sentBytes > 0 ? accumulatedBytes + sentBytes : accumulatedBytes;
        }

        public static int SendAllDigOuts_ActiveBoards(bool bVal, string sMotherBoardDen = "")
        {
            SimCardMother smActive = GetMotherBoardForOutput(sMotherBoardDen);
            if (smActive == null)
                return 0;

            // The mother's own count starts the total as it is returned; only the daughters'
            // counts pass through AddSentBytes.
            int totalBytes = smActive.SendAllDigOuts(bVal);
            // Only relay/optocoupler daughters, in both sizes, receive digital outputs.
            List<DigOutputsDaughter> relayDaughters = GetDaughtersSnapshot<DigOutputsDaughter>(
                smActive,
                SimCardBoardID.OutRelaysOptocouplersSC,
                SimCardBoardID.OutRelaysOptocouplersBigSC);

            foreach (DigOutputsDaughter sc in relayDaughters)
            {
                totalBytes = AddSentBytes(totalBytes, sc.SendAllDigOuts(bVal));
            }

            return totalBytes;
        }

        public static int SendAllDigOuts_AllBoards(bool bVal)
        {
            // Same as the active-board version but for every mother in a snapshot. Here the
            // mother's count also goes through AddSentBytes, and null entries are skipped.
            int nBytesSend = 0;
            List<SimCardMother> lMotherBoards = MotherBoardsList;
            if (lMotherBoards == null)
                return nBytesSend;

            foreach (SimCardMother smAssocMother in lMotherBoards)
            {
                if (smAssocMother == null)
                    continue;

                nBytesSend = AddSentBytes(nBytesSend, smAssocMother.SendAllDigOuts(bVal));
                List<DigOutputsDaughter> relayDaughters = GetDaughtersSnapshot<DigOutputsDaughter>(
                    smAssocMother,
                    SimCardBoardID.OutRelaysOptocouplersSC,
                    SimCardBoardID.OutRelaysOptocouplersBigSC);

                foreach (DigOutputsDaughter sc in relayDaughters)
                {
                    nBytesSend = AddSentBytes(nBytesSend, sc.SendAllDigOuts(bVal));
                }
            }

            return nBytesSend;
        }

        public static int SendOnDigOut_ActiveBoards(int iOutNr, bool bPrevOff = true, string sMotherBoardDen = "")
        {
            SimCardMother smActive = GetMotherBoardForOutput(sMotherBoardDen);
            if (smActive == null)
                return 0;

            int totalBytes = 0;
            // With bPrevOff, the previous output is switched off before the new one is switched
            // on. Example: iOutNr 5 sends output 4 off and then output 5 on; iOutNr 1 has no
            // previous output and only sends output 1 on.
            if (bPrevOff && iOutNr > 1)
                totalBytes = AddSentBytes(totalBytes, smActive.SendDigOut(iOutNr - 1, false));

            totalBytes = AddSentBytes(totalBytes, smActive.SendDigOut(iOutNr, true));
            List<DigOutputsDaughter> relayDaughters = GetDaughtersSnapshot<DigOutputsDaughter>(
                smActive,
                SimCardBoardID.OutRelaysOptocouplersSC,
                SimCardBoardID.OutRelaysOptocouplersBigSC);

            foreach (DigOutputsDaughter sc in relayDaughters)
            {
                // Each relay daughter gets the same off-then-on pair with the same output number
                // as the mother.
                if (bPrevOff && iOutNr > 1)
                    totalBytes = AddSentBytes(totalBytes, sc.SendDigOut(iOutNr - 1, false));

                totalBytes = AddSentBytes(totalBytes, sc.SendDigOut(iOutNr, true));
            }

            return totalBytes;
        }

        public static int SendOnDigOut_ActiveMother(int iOutNr, bool bPrevOff = true, string sMotherBoardDen = "")
        {
            // Same sequence as SendOnDigOut_ActiveBoards but limited to the mother; its daughters
            // are not touched.
            SimCardMother smActive = GetMotherBoardForOutput(sMotherBoardDen);
            if (smActive == null)
                return 0;

            int totalBytes = 0;

            if (bPrevOff && iOutNr > 1)
                totalBytes = AddSentBytes(totalBytes, smActive.SendDigOut(iOutNr - 1, false));

            totalBytes = AddSentBytes(totalBytes, smActive.SendDigOut(iOutNr, true));

            return totalBytes;
        }


        public static int SendOnDigOut_AllBoards(int iOutNr, bool bPrevOff = true)
        {
            // Repeats the off-then-on pair for every mother and each of its relay daughters,
            // adding up the positive counts.
            int nBytesSend = 0;
            List<SimCardMother> lMotherBoards = MotherBoardsList;
            if (lMotherBoards == null)
                return nBytesSend;

            foreach (SimCardMother smAssocMother in lMotherBoards)
            {
                if (smAssocMother == null)
                    continue;

                if (bPrevOff && iOutNr > 1)
                    nBytesSend = AddSentBytes(nBytesSend, smAssocMother.SendDigOut(iOutNr - 1, false));

                nBytesSend = AddSentBytes(nBytesSend, smAssocMother.SendDigOut(iOutNr, true));

                List<DigOutputsDaughter> relayDaughters = GetDaughtersSnapshot<DigOutputsDaughter>(
                    smAssocMother,
                    SimCardBoardID.OutRelaysOptocouplersSC,
                    SimCardBoardID.OutRelaysOptocouplersBigSC);

                foreach (DigOutputsDaughter sc in relayDaughters)
                {
                    if (bPrevOff && iOutNr > 1)
                        nBytesSend = AddSentBytes(nBytesSend, sc.SendDigOut(iOutNr - 1, false));

                    nBytesSend = AddSentBytes(nBytesSend, sc.SendDigOut(iOutNr, true));
                }
            }
            return nBytesSend;
        }

        public static int SendAllDisp_ActiveBoards(
            byte iVal,
            bool bKeepPrevValInGroup = true,
            string sMotherBoardDen = "")
        {
            SimCardMother smActive = GetMotherBoardForOutput(sMotherBoardDen);
            if (smActive == null)
                return 0;

            // The mother and each display daughter get the same byte with the third argument
            // false. Display daughters are those with ID DispsLedsSC or DispsLedsOscCoolerSC.
            int totalBytes = smActive.SendAllDisp(iVal, bKeepPrevValInGroup, false);
            List<DisplaysDaughter> displayDaughters = GetDaughtersSnapshot<DisplaysDaughter>(
                smActive,
                SimCardBoardID.DispsLedsSC,
                SimCardBoardID.DispsLedsOscCoolerSC);

            foreach (DisplaysDaughter sc in displayDaughters)
            {
                totalBytes = AddSentBytes(totalBytes, sc.SendAllDisp(iVal, bKeepPrevValInGroup, false));
            }

            return totalBytes;
        }

        //Sends the same character sVal to the 7segments displays of every
        //mother and of its display daughters.
        public static int SendAllDisp_AllBoards(string sVal, bool bKeepPrevValInGroup = true)
        {
            // Null or empty text sends nothing and returns 0 before the list is read.
            if (string.IsNullOrEmpty(sVal))
                return 0;

            int nBytesSend = 0;
            List<SimCardMother> lMotherBoards = MotherBoardsList;
            if (lMotherBoards == null)
                return nBytesSend;

            foreach (SimCardMother smAssocMother in lMotherBoards)
            {
                if (smAssocMother == null)
                    continue;

                nBytesSend = AddSentBytes(nBytesSend, smAssocMother.SendAllDisp(sVal, bKeepPrevValInGroup, false));
                List<DisplaysDaughter> displayDaughters = GetDaughtersSnapshot<DisplaysDaughter>(
                    smAssocMother,
                    SimCardBoardID.DispsLedsSC,
                    SimCardBoardID.DispsLedsOscCoolerSC);

                foreach (DisplaysDaughter sc in displayDaughters)
                {
                    // The daughter call leaves out the third argument, so it uses SendAllDisp's
                    // default for it.
                    nBytesSend = AddSentBytes(nBytesSend, sc.SendAllDisp(sVal, bKeepPrevValInGroup));
                }
            }

            return nBytesSend;
        }

        public static int SendAllDisp_AllBoards(byte iVal, bool bKeepPrevValInGroup = true)
        {
            // Byte overload: no empty check is needed; otherwise it is the same walk over mothers
            // and their display daughters.
            int nBytesSend = 0;
            List<SimCardMother> lMotherBoards = MotherBoardsList;
            if (lMotherBoards == null)
                return nBytesSend;

            foreach (SimCardMother smAssocMother in lMotherBoards)
            {
                if (smAssocMother == null)
                    continue;

                nBytesSend = AddSentBytes(nBytesSend, smAssocMother.SendAllDisp(iVal, bKeepPrevValInGroup, false));

                List<DisplaysDaughter> displayDaughters = GetDaughtersSnapshot<DisplaysDaughter>(
                    smAssocMother,
                    SimCardBoardID.DispsLedsSC,
                    SimCardBoardID.DispsLedsOscCoolerSC);

                foreach (DisplaysDaughter sc in displayDaughters)
                {
                    nBytesSend = AddSentBytes(nBytesSend, sc.SendAllDisp(iVal, bKeepPrevValInGroup, false));
                }
            }
            return nBytesSend;
        }

        public static int SendOnDisp_ActiveBoards(
            byte iDispNr,
            string sVal,
            bool bKeepPrevValInGroup = true,
            string sMotherBoardDen = "")
        {
            SimCardMother smActive = GetMotherBoardForOutput(sMotherBoardDen);
            if (smActive == null)
                return 0;

            // Writes display iDispNr with sVal on the mother, then the same display number and
            // text on each display daughter.
            int totalBytes = smActive.SendDisplay(iDispNr, sVal, bKeepPrevValInGroup, false);
            List<DisplaysDaughter> displayDaughters = GetDaughtersSnapshot<DisplaysDaughter>(
                smActive,
                SimCardBoardID.DispsLedsSC,
                SimCardBoardID.DispsLedsOscCoolerSC);

            foreach (DisplaysDaughter sc in displayDaughters)
            {
                totalBytes = AddSentBytes(
                    totalBytes,
                    sc.SendDisplay(iDispNr, sVal, bKeepPrevValInGroup, false));
            }

            return totalBytes;
        }

        public static int SendOnDisp_ActiveMother(
            byte iDispNr,
            string sVal,
            bool bKeepPrevValInGroup = true,
            string sMotherBoardDen = "")
        {
            SimCardMother smActive = GetMotherBoardForOutput(sMotherBoardDen);
            // Returns 0 when no mother is found; daughters are not written.
            return smActive?.SendDisplay(iDispNr, sVal, bKeepPrevValInGroup, false) ?? 0;
        }

        public static int SendDisp_AllBoards(byte iDispNr, string sVal, bool bKeepPrevValInGroup = true)
        {
            // Walks every mother and its display daughters with the same display number and text.
            // Unlike SendAllDisp_AllBoards(string), an empty sVal is passed on rather than
            // rejected.
            int nBytesSend = 0;
            List<SimCardMother> lMotherBoards = MotherBoardsList;
            if (lMotherBoards == null)
                return nBytesSend;

            foreach (SimCardMother smAssocMother in lMotherBoards)
            {
                if (smAssocMother == null)
                    continue;

                nBytesSend = AddSentBytes(
                    nBytesSend,
                    smAssocMother.SendDisplay(iDispNr, sVal, bKeepPrevValInGroup, false));

                List<DisplaysDaughter> displayDaughters = GetDaughtersSnapshot<DisplaysDaughter>(
                    smAssocMother,
                    SimCardBoardID.DispsLedsSC,
                    SimCardBoardID.DispsLedsOscCoolerSC);

                foreach (DisplaysDaughter sc in displayDaughters)
                {
                    nBytesSend = AddSentBytes(nBytesSend, sc.SendDisplay(iDispNr, sVal, bKeepPrevValInGroup, false));
                }
            }
            return nBytesSend;
        }


        //Sets the displays brightness iBrightness on every mother and its
        //display daughters, and sends sVal to all their 7segments displays.
        public static int SendBrightness_AllBoards(string sVal, byte iBrightness, bool bKeepPrevValInGroup = true)
        {
            // Null or empty text returns 0 before any brightness is changed.
            if (string.IsNullOrEmpty(sVal))
                return 0;

            int nBytesSend = 0;
            List<SimCardMother> lMotherBoards = MotherBoardsList;
            if (lMotherBoards == null)
                return nBytesSend;

            foreach (SimCardMother smAssocMother in lMotherBoards)
            {
                if (smAssocMother == null)
                    continue;

                // Brightness is stored on the mother before its SendAllDisp call, the same order
                // used for each daughter below.
                smAssocMother.DisplaysBrightness = iBrightness;
                nBytesSend = AddSentBytes(
                    nBytesSend,
                    smAssocMother.SendAllDisp(sVal, bKeepPrevValInGroup, false));

                List<DisplaysDaughter> displayDaughters = GetDaughtersSnapshot<DisplaysDaughter>(
                    smAssocMother,
                    SimCardBoardID.DispsLedsSC,
                    SimCardBoardID.DispsLedsOscCoolerSC);

                foreach (DisplaysDaughter sc in displayDaughters)
                {
                    // Keep the daughter cache aligned with the brightness telegram
                    // that will be sent to this board.
                    sc.DisplaysBrightness = iBrightness;
                    nBytesSend = AddSentBytes(nBytesSend, sc.SendAllDisp(sVal, bKeepPrevValInGroup));
                }
            }

            return nBytesSend;
        }

        public static int SendServo_ActiveBoard(ServoNo iServo, byte iVal, string sMotherBoardDen = "")
        {
            SimCardMother smActive = GetMotherBoardForOutput(sMotherBoardDen);
            if (smActive == null)
                return 0;

            int nBytesSend = 0;
            // Servos are only written on ServoActuatorsSC daughters. The mother itself gets no
            // servo telegram, so a mother without such daughters returns 0.
            List<ServosDaughter> servoDaughters = GetDaughtersSnapshot<ServosDaughter>(
                smActive,
                SimCardBoardID.ServoActuatorsSC);

            foreach (ServosDaughter sc in servoDaughters)
            {
                // ActivateAllServos(true) runs before every SendServo; its result is not added to
                // the byte count.
                sc.ActivateAllServos(true);
                nBytesSend = AddSentBytes(nBytesSend, sc.SendServo(iServo, iVal));
            }

            return nBytesSend;
        }

        public static int SendServo_AllBoards(ServoNo iServo, byte iVal)
        {
            // Same activate-then-send pair on every servo daughter of every mother in a snapshot.
            int nBytesSend = 0;
            List<SimCardMother> lMotherBoards = MotherBoardsList;
            if (lMotherBoards == null)
                return nBytesSend;

            foreach (SimCardMother smAssocMother in lMotherBoards)
            {
                if (smAssocMother == null)
                    continue;

                List<ServosDaughter> servoDaughters = GetDaughtersSnapshot<ServosDaughter>(
                    smAssocMother,
                    SimCardBoardID.ServoActuatorsSC);

                foreach (ServosDaughter sc in servoDaughters)
                {
                    sc.ActivateAllServos(true);
                    nBytesSend = AddSentBytes(nBytesSend, sc.SendServo(iServo, iVal));
                }
            }

            return nBytesSend;
        }



        /// <summary>
        /// Gets the stored value of the pot (iPot) or zero if the selected
        /// Mother DEN in SimCardsMger.ActiveMotherBoard does not exist
        /// </summary>
        /// <param name="iPot"></param>
        /// <returns></returns>
        private int GetPotVal(byte iPot, string sMotherBoardDen = "")
        {
            // Private instance helper. A null or empty name, but not a whitespace-only one, falls
            // back to ActiveMotherBoard, and 0 is returned when no mother has that Den.
            int nVal = 0;
            if (string.IsNullOrEmpty(sMotherBoardDen))
                sMotherBoardDen = ActiveMotherBoard;

            SimCardMother oM = (SimCardMother)Find(sMotherBoardDen);
            if (oM != null)
                nVal = oM.GetPotVal(iPot);

            return nVal;
        }
        //*************************************************************************
        #endregion


        #region Other.................................
        //*************************************************************************
        public static byte[] ConvertAsciiToDisplays(string sVal, bool bReverse = false)
        {
            // Null or empty input gives an empty array.
            if (string.IsNullOrEmpty(sVal))
                return Array.Empty<byte>();

            // Text is upper-cased with the invariant culture and then encoded as ASCII. Non-ASCII
            // characters become '?', which is still looked up in the table.
            byte[] sAscVal = System.Text.Encoding.ASCII.GetBytes(sVal.ToUpperInvariant());
            byte[] result = new byte[sAscVal.Length];
            // With bReverse, the output is filled from the last slot backwards. Example: "ab"
            // becomes "AB"; forward gives table['A'], table['B'], and reversed gives table['B'],
            // table['A'].
            int index = bReverse ? sAscVal.Length - 1 : 0;

            for (int i = 0; i < sAscVal.Length; i++)
            {
                byte b = sAscVal[i];
                // Bytes past the end of ConsS.ConvertAsciiToDisp map to 90, the same fallback
                // ConvertAsciiToSegment uses.
                result[index] = b < ConsS.ConvertAsciiToDisp.Length
                    ? ConsS.ConvertAsciiToDisp[b]
                    : (byte)90;
                index += bReverse ? -1 : 1;
            }

            return result;
        }
        //*************************************************************************

        //*************************************************************************
        /// <summary>
        /// True for the mother firmware that carries the ADC daughter telegrams (1.6 and later).
        /// </summary>
        public static bool IsR32Firmware(string sFirmware)
        {
            // Parsed with Version.TryParse, which needs at least a major and a minor part.
            // Examples: "1.6" and "2.0" give true; "1.5.9" gives false; "1", null or non-numeric
            // text fail to parse and give false.
            return Version.TryParse(sFirmware, out Version loVersion) && loVersion >= new Version(1, 6);
        }
        //*************************************************************************
        public static byte ConvertAsciiToSegment(int iVal)
        {
            // Values below 0 or beyond the table return 90 instead of throwing.
            if (iVal < 0 || iVal >= ConsS.ConvertAsciiToDisp.Length)
                return 90;

            return ConsS.ConvertAsciiToDisp[iVal];
        }
        //*************************************************************************

        //*************************************************************************
        //Checks if the IP Address in sIP answer back to the local ping back request
        public static bool Ping(string sIP)
        {
            // Blank addresses return false without sending anything.
            if (string.IsNullOrWhiteSpace(sIP))
                return false;

            try
            {
                using (var ping = new Ping())
                {
                    PingOptions options = new PingOptions
                    {
                        DontFragment = false
                    };

                    byte[] buffer = System.Text.Encoding.ASCII.GetBytes("ping");
                    // Sends one echo with a 120 ms timeout and the four ASCII bytes of "ping" as
                    // payload, with fragmentation allowed.
                    PingReply reply = ping.Send(sIP, 120, buffer, options);
                    // Only Success counts; timeouts and every other status give false.
                    return reply != null && reply.Status == IPStatus.Success;
                }
            }
            catch (PingException)
            {
                // Ping, socket and argument errors are all reported as false, so the caller cannot
                // tell an unreachable host from a bad address.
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
        //*************************************************************************
        
        //*************************************************************************
        //Search the IPv4 address of the local machine
        public static List<string> FindLocalIPAddresses(IPHostEntry host)
        {
            // Keeps only the IPv4 entries of host.AddressList, as text, in their original order;
            // IPv6 entries are skipped.
            List<string> vIpAddress = new List<string>();
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                    vIpAddress.Add(ip.ToString());
            }
            return vIpAddress;
        }
        //*************************************************************************

        //*************************************************************************
        public static string GetHostName(string ipAddress)
        {
            try
            {
                // Reverse lookup through DNS. A SocketException is swallowed and null is returned.
                IPHostEntry entry = Dns.GetHostEntry(ipAddress);
                if (entry != null)
                {
                    return entry.HostName;
                }
            }
            catch (SocketException)
            {
            }

            return null; // Unable to retrieve the hostname
        }
        //*************************************************************************

        //*************************************************************************
        public static string GetMacAddress(string ipAddress)
        {
            string macAddress = string.Empty;
            // A missing or unparsable address returns "OWN Machine" without starting arp.
            if (!IPAddress.TryParse(ipAddress ?? string.Empty, out IPAddress parsedAddress))
                return "OWN Machine";

            Process util = new Process();

            // Runs the system arp tool for this one address and reads its whole standard output
            // before parsing.
            util.StartInfo.FileName = "arp";
            util.StartInfo.Arguments = "-a " + parsedAddress;
            util.StartInfo.UseShellExecute = false;
            util.StartInfo.RedirectStandardOutput = true;
            util.StartInfo.CreateNoWindow = true;
            util.Start();
            // The output is split on '-'. The last two characters of piece 3, pieces 4 to 7, and
            // the first two characters of piece 8 are joined with '-' to rebuild six pairs.
            string[] vData = util.StandardOutput.ReadToEnd().Split('-');
            if (vData.Length >= 8)
            {
                macAddress = vData[3].Substring(Math.Max(0, vData[3].Length - 2)) +
                             "-" + vData[4] + "-" + vData[5] + "-" + vData[6] +
                             "-" + vData[7] + "-" + vData[8].Substring(0, 2);
                return macAddress;
            }
            // Output that splits into fewer than 8 pieces returns "OWN Machine".
            return "OWN Machine";

        }
        //*************************************************************************

        //*************************************************************************
        /// <summary>
        /// Gets the (IP,Den) combinations of the IPv4 addresses of the local
        /// network interfaces, except 127.0.0.x; when sIPBody is not empty only
        /// the addresses whose first three numbers joined equal sIPBody
        /// </summary>
        public static List<IpAddressStr> GetLocalIPList_ByUDP(string sIPBody)
        {
            List<IpAddressStr> lIpNetwork = new List<IpAddressStr>();
            string sLoopbackBody = "12700";
            string sLocalIP = "";

            //*** Goes through all the interfaces of the machine ***
            foreach (NetworkInterface netInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                //*** For each interface on this machine gets it IP's ***
                foreach (var addrInfo in netInterface.GetIPProperties().UnicastAddresses)
                {
                    string[] vLocalSplit = addrInfo.Address.ToString().Split('.');
                    if (vLocalSplit.Length > 3)
                    {
                        sLocalIP = vLocalSplit[0] + vLocalSplit[1] + vLocalSplit[2];
                    }
                    else
                    {
                        sLocalIP = "";
                    }
                    //*** Stores each valid IPv4 address ***
                    if (addrInfo.Address.AddressFamily == AddressFamily.InterNetwork && sLocalIP != sLoopbackBody)
                    {
                        //*** Creates the instance and stores it when sIPBody is empty or matches ***
                        IpAddressStr oIP = new IpAddressStr
                        {
                            IP = addrInfo.Address.ToString(), Den = netInterface.Description
                        };
                        // An empty sIPBody keeps every non-loopback IPv4 address. Otherwise the
                        // body must match exactly, so "1921681" keeps 192.168.1.x; a null sIPBody
                        // matches neither test, so nothing is added. Den takes the interface
                        // description, so all addresses of one interface share a Den.
                        if (sIPBody == "")
                            lIpNetwork.Add(oIP);
                        else if (sIPBody == sLocalIP)
                            lIpNetwork.Add(oIP);
                    }
                }
            }

            return lIpNetwork;
        }
        //*************************************************************************
        #endregion

        public static void Close()
        {
            // Take a snapshot under the lock, then call SimCardMother cleanup
            // outside it.
            List<SimCardMother> boardsToClose = MotherBoardsList;
            // Each board goes through DeleteMotherBoard, so it is detached, closed and disposed.
            // That method rethrows, so a board that fails ends Close with its exception before the
            // remaining boards and the reset below.
            if (boardsToClose != null)
            {
                foreach (SimCardMother sc in boardsToClose)
                {
                    DeleteMotherBoard(sc);
                }
            }

            // The reset runs under the lock. The list is emptied but kept, so later
            // CreateMotherBoard calls reuse it; ActiveMotherBoard is cleared and KeepReceiving is
            // set false.
            lock (MotherBoardsSync)
            {
                mlMotherBoards?.Clear();
                ActiveMotherBoard = null;
                KeepReceiving = false;
            }
        }
        //*************************************************************************
        #endregion
        #endregion


    }
}
