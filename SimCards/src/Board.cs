using SimDefinitions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SimCards
{
    /// <summary>
    /// One cabled or servo socket on a board, owning its pins. Pin numbers are 1-based. On the IO2
    /// connectors the IO numbers continue after the first connector's 32.
    /// </summary>
    public class BoardConnector : IDisposable
    {
        #region Fields
        protected byte miOffset = 0;
        protected List<BoardPin> mlPins;
        private bool disposedValue;

        #endregion // Fields
        #region Properties

        public BoardConnID ID { get; set; }
        public string Den { get; set; }
        public string Description { get; set; }
        public BoardConnType Type { get; set; }

        #endregion // Properties

        #region Methods

        public BoardConnector(BoardConnID iID, string sDen, string sDescrip, BoardConnType iType, int iPinsQuant)
        {
            ID = iID;
            Den = sDen;
            Description = sDescrip;
            Type = iType;

            mlPins = new List<BoardPin>();
            CreatePins(iID, iPinsQuant);
        }

        /// <summary>
        /// Pins 9, 19, 29 and 39 get iPinTemp (VIN, or PWR on DA connectors), and pins 10, 20, 30
        /// and 40 get PWR. All other pins take the connector's signal type. SERVO connectors get no
        /// pins, so their pin list stays empty.
        /// </summary>
        private void CreatePins(BoardConnID iID, int iPinsQuant)
        {
            BoardPin oPin;

            PinType iType = PinType.PIN_GND;
            PinType iPin = PinType.PIN_GND;
            PinType iPinTemp = PinType.PIN_VIN;
            PinType iPinTemp2 = PinType.PIN_PWR;

            bool bCreate = true;
            bool bWCHtoOut = true;            // direction of the pin by default "WCH to OUT" (ie. IN for SimCard)

            switch (iID)
            {
                case BoardConnID.SERVO:
                    iType = PinType.PIN_SERVO;
                    bCreate = false;
                    break;

                case BoardConnID.DI_IO1:        //DI only: OUT
                    iType = PinType.PIN_OUT;
                    bWCHtoOut = true;
                    break;

                case BoardConnID.DI_IO2:        //DI only: OUT
                    iType = PinType.PIN_OUT;
                    // Second half of a 64-IO board: the IO numbers of these pins start at 33.
                    miOffset = 32;
                    bWCHtoOut = true;
                    break;

                case BoardConnID.DI_IO3:        //DI only: IN
                    iType = PinType.PIN_IN;
                    bWCHtoOut = false;
                    break;

                case BoardConnID.DI_IO4:        //DI only: IN
                    iType = PinType.PIN_IN;
                    miOffset = 32;
                    bWCHtoOut = false;
                    break;

                case BoardConnID.DA_IO1:        //DA only: IN
                    iType = PinType.PIN_ADCIN;
                    iPinTemp = PinType.PIN_PWR;
                    bWCHtoOut = false;
                    break;

                case BoardConnID.DA_IO2:        //DA only: IN
                    iType = PinType.PIN_ADCIN;
                    iPinTemp = PinType.PIN_PWR;
                    miOffset = 32;
                    bWCHtoOut = false;
                    break;
            }

            if (bCreate)
            {
                byte i = 1;

                for (; i <= iPinsQuant; i++)
                {
                    iPin = iType;
                    if (i == 9 || i == 19 || i == 29 || i == 39)
                        iPin = iPinTemp;

                    if (i == 10 || i == 20 || i == 30 || i == 40)
                        iPin = iPinTemp2;

                    oPin = new BoardPin(i, iPin, bWCHtoOut, miOffset);
                    mlPins.Add(oPin);
                }
            }
        }

        /// <summary>
        /// Gets a bit from the CuIOBits
        /// </summary>
        /// <param name="iPin">The bit no.</param>
        /// <returns></returns>
        public bool GetPinState(int iPin)
        {
            // Precondition: a pin with this PinNo must exist. Otherwise Find returns null and
            // reading State throws NullReferenceException.
            return mlPins.Find(item => item.PinNo == iPin).State;
        }

        /// <summary>
        /// Sets all bits of the CuIOBits according to iCuIOStates
        /// </summary>
        /// <param name="iCuIOStates"></param>
        public void SetPinsState(BitArray iCuIOStates)
        {
            // Bit 0 of the array goes to IO pin 1 + offset. A 32-bit array therefore fills IO 1-32
            // here, or IO 33-64 on an IO2 connector. Every bit needs a matching IO pin, or
            // SetIOPinState throws.
            byte i = (byte)(1 + miOffset);
            foreach (bool bState in iCuIOStates)
            {
                SetIOPinState(i++, bState);
            }
        }

        /// <summary>
        /// Sets a Pin state
        /// </summary>
        /// <param name="iPin"></param>
        /// <param name="bVal"></param>
        public void SetPinState(int iPin, bool bVal)
        {
            // Same precondition as GetPinState: an unknown pin number throws
            // NullReferenceException.
            mlPins.Find(item => item.PinNo == iPin).State = bVal;
        }

        /// <summary>
        /// Sets a IO Pin state
        /// </summary>
        /// <param name="iIO"></param>
        /// <param name="bVal"></param>
        public void SetIOPinState(int iIO, bool bVal)
        {
            mlPins.Find(item => item.IOPinNo == iIO).State = bVal;
        }
        #endregion Methods
        public List<BoardPin> BoardPinsList
        {
            get
            {
                return mlPins;
            }
        }

        /// <summary>
        /// Finds a pin in the pins list
        /// </summary>
        /// <param name="iPin"></param>
        /// <returns></returns>
        public BoardPin FindPin(byte iPin)
        {
            // Returns null both for an unknown pin and when there is no pin list.
            if (mlPins == null)
                return null;

            return mlPins.Find(item => item.PinNo == iPin);
        }

        /// <summary>
        /// Finds a IO pin in the pins list
        /// </summary>
        /// <param name="iIO"></param>
        /// <returns></returns>
        public BoardPin FindPinByIOPin(byte iIO)
        {
            if (mlPins == null)
                return null;

            return mlPins.Find(item => item.IOPinNo == iIO);
        }
        #region dispose

        /// <summary>
        /// Only empties the pin list; the list object remains. FindPin afterwards returns null,
        /// while GetPinState and the setters throw.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                    mlPins.Clear();

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        #endregion dispose
    }

    /// <summary>
    /// One physical pin of a connector. The Connected* properties record which simulator module
    /// component the pin is wired to.
    /// </summary>
    public class BoardPin
    {
        #region Fields

        #endregion // Fields
        #region Properties

        public byte PinNo { get; }

        public byte IOPinNo { get; set; }

        public PinType Type { get; }

        public bool State { get; set; }

        public SimModType ConnectedModType { get; set; }

        public ModLoc ConnectedModLoc { get; set; }

        public CompDen ConnectedCompID { get; set; }

        public CompType ConnectedCompType { get; set; }

        public CompPinDen ConnectedPinDen { get; set; }

        public string ConnectedPinsFunc { get; set; }

        public string Tag { get; set; }

        #endregion // Properties

        /// <summary>
        /// Creates BoardPin and set it's parameters accordingly
        /// </summary>
        /// <param name="iPinNo">Pin Number</param>
        /// <param name="iType">Pin Type</param>
        /// <param name="bDefaultState">Default state</param>
        /// <param name="iOffset">Pin IO number offset for special connectors</param>
        public BoardPin(byte iPinNo, PinType iType, bool bDeafultState, byte iOffset = 0)
        {
            PinNo = iPinNo;

            // Maps the connector pin to an IO number, skipping the two supply pins in each block
            // of ten. Pins 1-8, 11-18, 21-28 and 31-38 become IO 1-32, plus iOffset. Example: pin
            // 23 with offset 32 gives 23 - 4 + 32 = 51. Supply pins such as 9, 10, 19 and 20 keep
            // IOPinNo 0.
            if (PinNo < 9)
                IOPinNo = (byte)(PinNo + iOffset);

            if (PinNo > 10 && PinNo < 19)
                IOPinNo = (byte)(PinNo - 2 + iOffset);

            if (PinNo > 20 && PinNo < 29)
                IOPinNo = (byte)(PinNo - 4 + iOffset);

            if (PinNo > 30 && PinNo < 39)
                IOPinNo = (byte)(PinNo - 6 + iOffset);

            Type = iType;
            State = bDeafultState;
        }

        /// <summary>
        /// Creates a generic BoardPin used for temporary purposes in the code
        /// </summary>
        public BoardPin()
        {
            // PinNo, IOPinNo and Type keep their default values in this constructor and the two
            // below.
            ConnectedPinDen = CompPinDen.NONE;
            State = false;
        }

        /// <summary>
        /// Creates BoardPin and sets its parameters accordingly
        /// </summary>
        /// <param name="iPinDen"></param>
        /// <param name="bState"></param>
        public BoardPin(CompPinDen iPinDen, bool bState)
        {
            ConnectedPinDen = iPinDen;
            State = bState;
        }

        public BoardPin(CompPinDen iPinDen, bool bState, string sPinsFunc, string sTag = "")
        {
            ConnectedPinDen = iPinDen;
            State = bState;
            ConnectedPinsFunc = sPinsFunc;
            Tag = sTag;
        }

        /// <summary>
        /// Mapping includes: Module Type, Module Location (External conection numbering, not internal), Component ID (agreed names), Component Type, 
        /// Link between the Pin and the physical Pin of the module, Added info (Link info, maybe from plant data), Pin Tag (text in plant).
        /// </summary>
        /// <param name="iModType"></param>
        /// <param name="iModLoc"></param>
        /// <param name="sCompID"></param>
        /// <param name="iCompType"></param>
        /// <param name="iCompPinFunction"></param>
        /// <param name="sPinsFunc"></param>
        /// <param name="sTag"></param>
        /// <returns></returns>
        public BoardPin MapPin(SimModType iModType, ModLoc iModLoc, CompDen sCompID, CompType iCompType, CompPinDen iCompPinFunction, string sPinsFunc, string sTag = "")
        {
            ConnectedModType = iModType;
            ConnectedModLoc = iModLoc;
            ConnectedCompID = sCompID;
            ConnectedCompType = iCompType;
            ConnectedPinDen = iCompPinFunction;
            ConnectedPinsFunc = sPinsFunc;
            Tag = sTag;

            // Returning the same instance lets a pin be created and mapped in one expression.
            return this;
        }
    }
}
