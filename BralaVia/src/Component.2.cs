using SimDefinitions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BralaVia
{
    public abstract class Component : IDisposable
    {
        /// <summary>
        /// Does components have a number?
        /// </summary>
        public int Number { get; set; }
        /// <summary>
        /// Componente's ID, like Ex: DMTR1, CAP1,...
        /// </summary>
        public CompDen ID { get; set; }
        /// <summary>
        /// Componente's Denomination, like Ex: Electrolitic Capacitor, PNP, ...
        /// </summary>
        public string Den { get; set; }
        /// <summary>
        /// Component's type, like Ex: Capacitor, Led, BJT, ...
        /// </summary>
        public CompType Type { get; set; }
        /// <summary>
        /// Components SubType, like Ex:Wattings, PN, PNP,...
        /// </summary>
        public Enum SubType { get; set; }
        /// <summary>
        /// Components Class, to know if it's aimple, point, multiple or wire component's
        /// </summary>
        public CompClass Class { get; set; }

        public byte GndPin;
        /// <summary>
        /// Component's picture
        /// </summary>
        protected Image moPic;
        /// <summary>
        /// Encargado de almacenar la accion que va a realizar el componente en el execute del Siru.
        /// </summary>
        public byte State { get; set; }
        /// <summary>
        /// componente's SimCardDen.
        /// </summary>
        protected string SimCardDen { get; set; }

        /// <summary>
        /// Pins list of the componente
        /// </summary>
        public List<CompPin> PinsList { get; set; }
        /// <summary>
        /// List that contains the logic levels on the simcard pins
        /// </summary>
        public List<SimCardPin> IOPinsList { get; set; }

        protected byte PinsQuant { get; set; }

        /// <summary>
        /// To raise the new componente event in order to add it in the component list in
        /// SimCard
        /// </summary>
        public event EventHandler NewCompEvent;
        /// <summary>
        /// component's constructor
        /// </summary>
        /// <param name="strComp">Component's structure</param>
        public Component(msComponent strComp)
        {
            
            // Number starts at 0 for every new component.
            Number = 0;
            
            // The constructor never creates PinsList, so it stays null until a subtype fills it.
            // That is why the lookups below check for null. Den, Class and Pic are also left unset
            // here.
            ID = strComp.ID;
            Type = strComp.TypeId;
            SubType = strComp.SubypeId;
            GndPin = strComp.GndPin;
            // IOPinsList starts empty rather than null, so callers can add to it straight away.
            IOPinsList = new List<SimCardPin>();


        }


        #region IDisposable Support
        /// <summary>
        /// This flag makes Dispose safe to call more than once. Only the first call clears the
        /// lists.
        /// </summary>
        private bool disposedValue = false; // Para detectar llamadas redundantes

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // The lists are emptied but not set to null. After Dispose, the Find methods
                    // therefore return null or -1 rather than throwing.
                    if (PinsList != null)
                        PinsList.Clear();
                    if (IOPinsList != null)
                        IOPinsList.Clear();
                }

                disposedValue = true;
            }
        }

        // Se agrega este código para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose(bool disposing) antes.
            Dispose(true);
            // This stops a finalizer that a derived type may declare from running again after an
            // explicit Dispose.
            GC.SuppressFinalize(this);
        }
        #endregion

        public Image Pic
        {
            get { return moPic; }
            set { moPic = value; }
        }

        //Methods

        /// <summary>
        /// Method to add all the pins of a specific component, depending its subtype,
        /// At which subtype, the pins have a specific functionality.
        /// </summary>
        /// <param name="iSubtype">Componente's Subtype(For ex: LEDYellow => Led)</param>
        protected virtual void AddPins(Enum iSubtype, byte iPinsQuant)
        {

        }


        /// <summary>
        /// Method to add a new pin to the componente's pinsList.
        /// </summary>
        /// <param name="iPinNo">Pin's number</param>
        /// <param name="iType">Is it the anode or the cathode</param>
        /// <param name="sFunc">Pin's funcionality</param>

        protected virtual void AddPin(Enum iPinNo, byte iType, string sFunc = "") { }
        //End Methods

        /// <summary>
        /// Set the next state of the componente(Led on true, quench capacitor...)
        /// Change the componente's state
        /// Only used in led, switches, and others in which we change its picture.
        /// </summary>
        public virtual void SetState() { }
        /// <summary>
        /// Allows connect dynamically elements on the screen with componentes on the simcard.
        /// </summary>
        /// <param name="sVal"> a value to determine which element is the one calling SetState2</param>
        public virtual void SetState(string sVal) { }
        /// <summary>
        /// Set the state of a specific pin of the componente, with the denPin of the compPin
        /// </summary>
        /// <param name="iPinDen">Pin's denomination</param>
        /// <param name="bVal">Pin's state</param>
        public virtual void SetPinState(CompPinDen iPinDen, bool bVal)
        {
            // PinsList must already hold a pin with this Den. Otherwise Find returns null and the
            // assignment throws, so only call this for roles the subtype's AddPins created.
            PinsList.Find(item => item.Den == iPinDen).State = bVal;
        }


        /// <summary>
        /// Method to get a componente's pin using the pinNo
        /// </summary>
        /// <param name="iPin">Pin's number</param>
        /// <returns>Return the Pin</returns>
        public CompPin FindPin(byte iPin)
        {
            // The result is null both when there is no list and when no pin has this number, so
            // callers cannot tell the two cases apart.
            if (PinsList != null)
                return PinsList.Find(item => item.PinNo == iPin);
            else
                return null;
        }
        /// <summary>
        /// Method to know if the component is in On State or not 
        /// </summary>
        /// <returns></returns>
        public virtual bool IsON()
        {
            // The base part has no on state. Types that light up or switch override this.
            return false;
        }

        /// <summary>
        /// Method to get the On Pin from the componente if it has just two pins, a cathode and an anode(Diodes and Leds)
        /// </summary>
        /// <returns></returns>
        public CompPin FindPinON()
        {
            if (PinsList != null)
            {
                // A pin whose State is false counts as the on pin. If every pin is true, this
                // falls back to the anode. The result is null if neither is found. The predicate
                // runs twice, once to test and once to return.
                if (PinsList.Find(item => item.State == false) != null)
                    return PinsList.Find(item => item.State == false);
                else
                    return PinsList.Find(item => item.Den == CompPinDen.Anode);
            }
            else
                return null;


        }
        /// <summary>
        /// Method to get a componente's pin by denomination
        /// </summary>
        /// <param name="iPinDen">Pin's denomination</param>
        /// <returns>Returns the pin with the denomination given</returns>
        public CompPin FindPinByDen(CompPinDen iPinDen)
        {
            // The first pin with this role is returned, so if several pins share a Den, the later
            // ones are never found.
            if (PinsList != null)
                return PinsList.Find(item => item.Den == iPinDen);
            else
                return null;

        }

        /// <summary>
        /// Method to get a specific pin's index on the pinsList
        /// </summary>
        /// <param name="iPin">Pin Number</param>
        /// <returns>Return the index of the pin on the list</returns>
        public int FindPinIndex(byte iPin)
        {
            // FindIndex gives -1 when the list exists but no pin has this number.
            if (PinsList != null)
                return PinsList.FindIndex(item => item.PinNo == iPin);
            else
                return 0;
        }


        /// <summary>
        /// Method in charge of raising a new component's event
        /// </summary>
        /// <param name="ev"></param>
        protected void RaiseNewCompEvent(CompEventArgs ev)
        {

        }






    }
}
