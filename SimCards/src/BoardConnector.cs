/*
 * Models one physical board connector as a list of pins built once in the constructor. The
 * connector ID selects the signal type, the default state and the offset for the pins. Each pin
 * has a physical number (PinNo, 1 to the pin count) and a logical IO number (IOPinNo) that skips
 * the GND and supply positions and adds the offset. SetPinsState uses the IO numbering to spread a
 * bit set over the pins, while GetPinState and SetPinState use the physical numbering. BoardPin
 * also carries the mapping properties that MapPin fills in.
 */
using SimDefinitions;
using System;
using System.Collections;
using System.Collections.Generic;
using static System.Collections.Specialized.BitVector32;

namespace SimCards
{
   public class BoardConnector : IDisposable
   {
      protected byte miOffset;
      protected List<BoardPin> mlPins;

      public BoardConnID ID { get; set; }
      public string Den { get; set; }
      public string Description { get; set; }
      public BoardConnType Type { get; set; }
            
      // **************************************************************************
      /// constructor for standard connectors **
      // **************************************************************************
      public BoardConnector(BoardConnID iID, string sDen, string sDescrip, BoardConnType iType, int iPinsQuant)
      {
         miOffset = 0;
         ID = iID;
         Den = sDen;
         Description = sDescrip;
         Type = iType;
         mlPins = new List<BoardPin>();
         CreatePins(iID, iPinsQuant);
      }
            
      // **************************************************************************
      /// Creates (iPinsQuant) pins in list on the base of iID (connector type) 
      // **************************************************************************
      private void CreatePins(BoardConnID iID, int iPinsQuant)
      {
         BoardPin oPin;
         PinType ePintype = PinType.Undefined;
         PinType ePintypeTemp = PinType.Undefined;
         PinType ePintypeGND = PinType.GND;
         PinType ePintypePowerSupply = PinType.PowerSupply;
         bool bCreatePins = true;
         // IDs not listed in the switch still get pins, with type Undefined, default state true
         // and offset 0.
         bool bDefState = true;

         switch (iID)
         {
            case BoardConnID.SCuCuInterface:
               ePintype = PinType.CuCu;
               // For this ID no pins are created, so the list stays empty. Every Find on such a
               // connector returns null.
               bCreatePins = false;
               break;
            case BoardConnID.IN1_DIGITAL_CONN:
               ePintype = PinType.Digital;
               bDefState = true;
               break;
            case BoardConnID.IN2_DIGITAL_CONN:
               ePintype = PinType.Digital;
               // An offset of 32 makes this second connector's IO numbers run 33 to 64, continuing
               // after the first connector's 1 to 32.
               miOffset = 32; 
               bDefState = true;
               break;
            case BoardConnID.DOUT1_SSR_CONN:
               ePintype = PinType.SSR;
               bDefState = false;
               break;
            case BoardConnID.DOUT2_SSR_CONN:
               ePintype = PinType.SSR;
               miOffset = 32;
               bDefState = false;
               break;
            case BoardConnID.DOUT1_DIP_CONN:
               ePintype = PinType.DIP;
               // On DIP connectors, positions 9/19/29/39 become PowerSupply instead of GND, so
               // both kinds of reserved position are supply pins.
               ePintypeGND = PinType.PowerSupply;
               bDefState = false;
               break;
            case BoardConnID.DOUT2_DIP_CONN:
               ePintype = PinType.DIP;
               ePintypeGND = PinType.PowerSupply;
               miOffset = 32;
               bDefState = false;
               break;
         }

         if (bCreatePins)
         {
            for (byte i = 1; i <= iPinsQuant; i++)
            {
               ePintypeTemp = ePintype;
               // With 40 pins, every tenth pin (10/20/30/40) and the one before it are reserved.
               // That leaves 32 signal pins, in four runs of 8.
               switch (i)
               {
                  case 9:
                  case 19:
                  case 29:
                  case 39:
                     ePintypeTemp = ePintypeGND;
                     break;
                  case 10:
                  case 20:
                  case 30:
                  case 40:
                     ePintypeTemp = ePintypePowerSupply;
                     break;
               }
               oPin = new BoardPin(i, ePintypeTemp, bDefState, miOffset);
               mlPins.Add(oPin);
            }
         }
      }
      
      /// <summary>
      /// Returns state of required pin of this connector
      /// </summary>
      public bool GetPinState(int iPin)
      {
         // List.Find returns null when no pin has that number, and reading State on it then throws
         // NullReferenceException.
         return mlPins.Find(item => item.PinNo == iPin).State;
      }

      /// <summary>
      /// Sets state of required pin of this connector
      /// </summary>
      public void SetPinsState(BitArray iCuIOStates)
      {
         // Bit k of the array goes to IO pin 1 + offset + k. For example, with offset 32 and a
         // 32-bit array, bits 0 to 31 land on IO pins 33 to 64. A bit with no matching IO pin
         // makes SetIOPinState throw.
         byte i = (byte)(1 + miOffset);
         foreach (bool state in iCuIOStates)
         {
            SetIOPinState(i, state);            
            i++;
         }
      }

      /// <summary>
      /// Sets state of required pin of this connector
      /// </summary>
      public void SetPinState(int iPin, bool bVal)
      {
         mlPins.Find(item => item.PinNo == iPin).State = bVal;
      }

      /// <summary>
      /// Sets state(val) of required pin of this connector
      /// </summary>
      public void SetIOPinState(int iIO, bool bVal)
      {
         // The match is on IOPinNo, the logical number, not on the physical pin position.
         mlPins.Find(item => item.IOPinNo == iIO).State = bVal;
      }

      public List<BoardPin> BoardPinsList
      {
         get { return mlPins; }
      }

      /// <summary>
      /// Returns given pin. Returns null if pin not found
      /// </summary>
      public BoardPin FindPin(byte iPin)
      {
         // The list is assigned in the constructor, so this check matters only after outside code
         // has changed the list through other means.
         if (mlPins != null)
         {
            return mlPins.Find(item => item.PinNo == iPin);
         }
         return null;
      }
            
      /// <summary>
      /// Returns given pin. Returns null if pin not found
      /// </summary>
      public BoardPin FindPinByIOPin(byte iIO)
      {
         if (mlPins != null)
         {
            return mlPins.Find(item => item.IOPinNo == iIO);
         }
         return null;
      }

      #region IDisposable Support methods
      private bool disposedValue = false; // To detect redundant calls

      /// <summary>
      /// Standard dispose pattern. Pins are cleared only on an explicit Dispose, and repeated calls
      /// do nothing.
      /// </summary>
      protected virtual void Dispose(bool disposing)
      {
         if (!disposedValue)
         {
            if (disposing)
            {
               mlPins.Clear();
            }

            disposedValue = true;
         }
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
      #endregion
   }

   /// <summary>
   /// Represents single signle for SimCard
   /// </summary>
   public class BoardPin
   {
      public byte PinNo { get; }
      public byte IOPinNo { get; set; }
      public PinType Type { get; }
      public bool State { get; set; }

      // **************************************************************************
      /// constructor for standard connectors **
      // **************************************************************************
      public BoardPin(byte iPinNo, PinType iType, bool bDeafultState, byte iOffset = 0)
      {
         PinNo = iPinNo;
         // The four ranges map physical pins 1 to 8, 11 to 18, 21 to 28 and 31 to 38 onto 1 to 32,
         // then add the offset. For example, pin 15 with offset 32 gives 15 − 2 + 32 = 45. Pins 9,
         // 10, 19, 20 and so on fall outside every range and keep IOPinNo 0.
         if (PinNo < 9)
         {
            IOPinNo = (byte)(PinNo + iOffset);
         }
         if (PinNo > 10 && PinNo < 19)
         {
            IOPinNo = (byte)(PinNo - 2 + iOffset);
         }
         if (PinNo > 20 && PinNo < 29)
         {
            IOPinNo = (byte)(PinNo - 4 + iOffset);
         }
         if (PinNo > 30 && PinNo < 39)
         {
            IOPinNo = (byte)(PinNo - 6 + iOffset);
         }

         Type = iType;
         State = bDeafultState;
      }

      
      /// <summary>
      /// Connectors to simmod
      /// </summary>
      public SimModType ConnectedModType { get; set; }
      /// <summary>
      /// These properties are filled by MapPin and by the LEM constructors. The standard
      /// constructor leaves them at their defaults.
      /// </summary>
      public ModLoc ConnectedModLoc { get; set; }
      public CompDen ConnectedCompID { get; set; }
      public CompType ConnectedCompType { get; set; }
      public CompPinDen ConnectedPinDen { get; set; }
      public string ConnectedPinsFunc { get; set; }
      public string Tag { get; set; }

      /// <summary>
      /// Constructur for LEM simulations
      /// </summary>
      public BoardPin()
      {
         // PinNo and IOPinNo stay 0 here, so such a pin can't be found by number in a connector's
         // list.
         ConnectedPinDen = CompPinDen.Default;
         State = false;
      }

      /// <summary>
      /// Constructur for LEM simulations
      /// </summary>
      public BoardPin(CompPinDen iPinDen, bool bState)
      {
         // State is the initial value given by the caller, not a connector default.
         ConnectedPinDen = iPinDen;
         State = bState;
      }

      /// <summary>
      /// Constructur for LEM simulations
      /// </summary>
      public BoardPin(CompPinDen iPinDen, bool bState, string sPinsFunc, string sTag = "")
      {
         // Tag defaults to an empty string when it is not passed.
         ConnectedPinDen = iPinDen;
         State = bState;
         ConnectedPinsFunc = sPinsFunc;
         Tag = sTag;
      }

      /// <summary>
      /// Overwrites every mapping field, including ConnectedPinDen and Tag, and returns the same
      /// pin so calls can be chained.
      /// </summary>
      public BoardPin MapPin(SimModType iModType, ModLoc iModLoc, CompDen sCompID, CompType iCompType, CompPinDen iCompPinFunction, string sPinsFunc, string sTag = "")
      {
         ConnectedModType = iModType;
         ConnectedModLoc = iModLoc;
         ConnectedCompID = sCompID;
         ConnectedCompType = iCompType;
         ConnectedPinDen = iCompPinFunction;
         ConnectedPinsFunc = sPinsFunc;
         Tag = sTag;

         return this;
      }
   }
}
