/*
 * Provides the shared base for simulation components: identity fields copied from the definition,
 * a logical pin list, a list of SimCard IO pins, a picture and a creation event. Every read or
 * write of the two pin lists, the picture and the disposed flag takes one lock, and each change to
 * a list swaps in a fresh array copy that PinsList and IOPinsList hand out. Subclasses set Type
 * and Class, call ResetPins and then AddComponentPin in their constructors, and use TrySetPinState
 * and RaiseEventSafely to react to pin changes. After Dispose, adds and state changes do nothing
 * and lookups return null or -1.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using SimDefinitions;

namespace BralaVia
{
    /// <summary>
    /// Base entity for all simulation components.
    ///
    /// THREAD-SAFETY:
    /// Component pins may be accessed from several threads simultaneously.
    ///
    /// Thread safety is achieved via:
    ///   - moCollectionsLock: protects reads/writes to mlPins and mlIOPins
    ///   - PinsList/IOPinsList: return array snapshots that are replaced
    ///     whenever the underlying collections change
    /// </summary>
    public abstract class Component : System.IDisposable
    {
        private readonly object moCollectionsLock = new object();
        private readonly List<CompPin> mlPins = new List<CompPin>();
        private readonly List<SimCardPin> mlIOPins = new List<SimCardPin>();

        /// <summary>
        /// Replaced, never modified in place, so a reader holding an older array can enumerate it
        /// without the lock; the CompPin objects inside are shared with mlPins, so pin State
        /// changes still show through.
        /// </summary>
        private CompPin[] maPinsSnapshot = Array.Empty<CompPin>();
        private SimCardPin[] maIOPinsSnapshot = Array.Empty<SimCardPin>();

        private bool disposedValue;

        public event EventHandler NewCompEvent;

        public int Number { get; set; }
        public CompDen ID { get; set; }

        public string Den { get; set; }

        public CompType Type { get; set; }
        public Enum SubType { get; set; }
        public CompClass Class { get; set; }

        public byte State { get; set; }
        public byte GndPin;

        protected string SimCardDen { get; set; }
        protected byte PinsQuant { get; set; }
        protected Image moPic;

        public IReadOnlyList<CompPin> PinsList
        {
            get
            {
                lock (moCollectionsLock)
                {
                    return maPinsSnapshot;
                }
            }
        }

        public IReadOnlyList<SimCardPin> IOPinsList
        {
            get
            {
                lock (moCollectionsLock)
                {
                    return maIOPinsSnapshot;
                }
            }
        }

        /// <summary>
        /// Type is copied here, but each subclass in this code sets its own afterwards; Class and
        /// PinsQuant are left to the subclass.
        /// </summary>
        protected Component(msComponent strComp)
        {
            this.Number = 0;
            this.ID = strComp.ID;
            this.Type = strComp.TypeId;
            this.SubType = strComp.SubypeId;
            this.GndPin = strComp.GndPin;
        }

        protected bool IsDisposed
        {
            get
            {
                lock (moCollectionsLock)
                {
                    return disposedValue;
                }
            }
        }

        /// <summary>
        /// Clears logical pins before (re)configuring a component instance.
        /// </summary>
        /// <param name="capacity">Optional expected pin count.</param>
        protected void ResetPins(int capacity = 0)
        {
            lock (moCollectionsLock)
            {
                if (disposedValue)
                    return;

                mlPins.Clear();
                // Capacity only grows: a smaller request leaves the existing buffer as it is.
                if (capacity > mlPins.Capacity)
                    mlPins.Capacity = capacity;

                // The snapshot is emptied together with the list, so readers never see pins that
                // were just cleared.
                maPinsSnapshot = Array.Empty<CompPin>();
            }
        }

        /// <summary>
        /// Adds a logical pin if it is not already registered.
        /// </summary>
        /// <param name="pin">Pin to add.</param>
        /// <returns><c>true</c> when the pin was added.</returns>
        protected bool AddComponentPin(CompPin pin)
        {
            if (pin == null)
                return false;

            lock (moCollectionsLock)
            {
                // Duplicates are judged by PinNo alone, so two pins may share a designation but
                // not a number.
                if (disposedValue || mlPins.Exists(item => item.PinNo == pin.PinNo))
                    return false;

                mlPins.Add(pin);
                // A new array is built on every add, so adding ten pins one by one makes ten
                // copies totalling 55 entries.
                maPinsSnapshot = mlPins.ToArray();
                return true;
            }
        }

        /// <summary>
        /// Adds an IO pin linked to a SimCard if it is not already registered.
        /// </summary>
        /// <param name="pin">IO pin to add.</param>
        /// <returns><c>true</c> when the pin was added.</returns>
        public bool AddIOPin(SimCardPin pin)
        {
            if (pin == null)
                return false;

            lock (moCollectionsLock)
            {
                // An IO pin counts as a duplicate only when both PinNo and SimCardID match, so the
                // same pin number may come from different SimCards.
                if (
                    disposedValue
                    || mlIOPins.Exists(item =>
                        item.PinNo == pin.PinNo && item.SimCardID == pin.SimCardID
                    )
                )
                {
                    return false;
                }

                mlIOPins.Add(pin);
                maIOPinsSnapshot = mlIOPins.ToArray();
                return true;
            }
        }

        /// <summary>
        /// Attempts to retrieve an IO pin by index.
        /// </summary>
        /// <param name="index">Requested index.</param>
        /// <param name="pin">Output pin, or <c>null</c> when index is invalid.</param>
        /// <returns><c>true</c> when a valid pin was returned.</returns>
        public bool TryGetIOPin(int index, out SimCardPin pin)
        {
            lock (moCollectionsLock)
            {
                // Reads the live list, not the snapshot, so the index refers to the current order
                // under the lock.
                if (!disposedValue && index >= 0 && index < mlIOPins.Count)
                {
                    pin = mlIOPins[index];
                    return true;
                }
            }

            // Reached for a disposed component or an index outside 0..Count-1.
            pin = null;
            return false;
        }

        /// <summary>
        /// Clears all configured IO pins.
        /// </summary>
        public void ClearIOPins()
        {
            lock (moCollectionsLock)
            {
                if (disposedValue)
                    return;

                mlIOPins.Clear();
                maIOPinsSnapshot = Array.Empty<SimCardPin>();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // A call with disposing false changes nothing; all clean-up runs under the lock.
            if (!disposing)
                return;

            lock (moCollectionsLock)
            {
                // Makes repeated Dispose calls harmless: only the first one clears the lists and
                // handlers.
                if (disposedValue)
                    return;

                disposedValue = true;
                mlPins.Clear();
                mlIOPins.Clear();
                maPinsSnapshot = Array.Empty<CompPin>();
                maIOPinsSnapshot = Array.Empty<SimCardPin>();
                moPic = null;
                NewCompEvent = null;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        public Image Pic
        {
            get
            {
                lock (moCollectionsLock)
                {
                    return moPic;
                }
            }

            set
            {
                lock (moCollectionsLock)
                {
                    // After disposal the setter is ignored, so a late assignment can't bring the
                    // picture back.
                    if (!disposedValue)
                        moPic = value;
                }
            }
        }

        protected virtual void AddPins(Enum iSubtype, byte iPinsQuant)
        {
        }

        protected virtual void AddPin(Enum iPinNo, byte iType, string sFunc = "")
        {
        }

        public virtual void SetState()
        {
        }

        public virtual void SetState(string sVal)
        {
        }

        /// <summary>
        /// Sets the state of the pin with the given designation.
        /// </summary>
        /// <param name="iPinDen">Pin designation.</param>
        /// <param name="bVal">Requested logical pin state.</param>
        public virtual void SetPinState(CompPinDen iPinDen, bool bVal)
        {
            TrySetPinState(iPinDen, bVal);
        }

        protected bool TrySetPinState(CompPinDen iPinDen, bool bVal)
        {
            lock (moCollectionsLock)
            {
                if (disposedValue)
                    return false;

                // Matches the first pin with this designation; returns false when none exists or
                // the state is already bVal, so callers can treat true as a real change.
                CompPin pin = mlPins.Find(item => item.Den == iPinDen);
                if (pin == null || pin.State == bVal)
                    return false;

                pin.State = bVal;
                return true;
            }
        }

        public CompPin FindPin(byte iPin)
        {
            lock (moCollectionsLock)
            {
                return disposedValue ? null : mlPins.Find(item => item.PinNo == iPin);
            }
        }

        // It is ON or OFF
        public virtual bool IsON()
        {
            // The base always reports off; none of the subclasses in this code override it.
            return false;
        }

        public CompPin FindPinON()
        {
            lock (moCollectionsLock)
            {
                if (disposedValue)
                    return null;

                // Picks the first pin whose State is false; only when no pin has State false does
                // it fall back to the first COM pin, and the result is null if there is none.
                CompPin pinON = mlPins.Find(item => item.State == false);
                if (pinON == null)
                    pinON = mlPins.Find(item => item.Den == CompPinDen.COM);

                return pinON;
            }
        }

        public CompPin FindPinByDen(CompPinDen iPinDen)
        {
            lock (moCollectionsLock)
            {
                return disposedValue ? null : mlPins.Find(item => item.Den == iPinDen);
            }
        }

        public int FindPinIndex(byte iPin)
        {
            lock (moCollectionsLock)
            {
                // Gives -1 both when disposed and when no pin has that number.
                return disposedValue ? -1 : mlPins.FindIndex(item => item.PinNo == iPin);
            }
        }

        protected void RaiseNewCompEvent(CompEventArgs ev)
        {
            // Reads the event field once and passes that delegate on, so handlers added during the
            // call are not invoked this time.
            RaiseEventSafely(NewCompEvent, ev);
        }

        protected void RaiseEventSafely(EventHandler handlers, EventArgs args)
        {
            if (handlers == null)
                return;

            // Each subscriber is called separately so one that throws does not stop the rest; null
            // args are replaced by EventArgs.Empty.
            foreach (EventHandler handler in handlers.GetInvocationList())
            {
                try
                {
                    handler(this, args ?? EventArgs.Empty);
                }
                catch
                {
                    // Never allow handler exceptions to crash the simulation.
                }
            }
        }
    }
}
