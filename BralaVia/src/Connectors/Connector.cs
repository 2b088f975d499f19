namespace BralaVia.Connectors
{
    /// <summary>
    /// Contiene los parámetros y referencias comunes para los objetos conectores de un circuito
    /// o componente Gartevo y que definen funciones generales compartidas
    /// por todos los conectores. Estos conectores son los que producen 
    /// los eventos que gatillan la evaluacion del circuito Gartevo en el motor Gartevo.
    /// Esta clase no hereda de ninguna otra clase.
    /// </summary>
    public abstract class Connector : System.IDisposable
    {
        public string Denomination;
        public string Description;
        public byte Type;       // Comp Connector type
        public byte SubType;    // Comp Connector subtype
        public short State;     // Replica el estado en entrada o salida del conector
        protected System.Collections.Generic.List<CompPin> PinsList;
        protected System.Collections.BitArray moPinsState;
        protected System.Drawing.Image moImage;

        /// <summary>
        /// Constructor definitorio de los atributos generales del conector
        /// </summary>
        /// <param name="sDen">Identificacion del conector</param>
        /// <param name="sDescrip">Descripcion del conector</param>
        /// <param name="iPinsQuant">Cantidad total de pines o puntos de interconexión</param>
        /// <param name="IOPinsQuant">Cantidad de Pines con salidas TTL activas a través de este conector</param>
        public Connector(string sDen, string sDescrip, int iPinsQuant, int IOPinsQuant)
        {
            Denomination = sDen;
            Description = sDescrip;
            PinsList = new System.Collections.Generic.List<CompPin>();
            // The state bits are sized by IOPinsQuant, so GetPinState and SetPinState accept pin
            // indices from 0 to IOPinsQuant - 1. A negative count throws.
            moPinsState = new System.Collections.BitArray(IOPinsQuant);
        }
        #region IDisposable Support
        /// <summary>
        /// Detecta llamadas redundantes
        /// </summary>
        private bool disposedValue = false; 

        /// <summary>
        /// Liberación de los recursos utilizados y en el caso
        /// de Disposing en true elimina los elementos de la colección
        /// PinList. Se utiliza esta sobre carga del método Dispose(bool)
        /// cuando los elementos de PinList deben preservarse.
        /// También se puede utilizar en el caso de liberar recursos
        /// dentro de las clases derivadas.
        /// </summary>
        /// <param name="disposing">En ture si se desean liberar los pines</param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing after the first.
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Clear only drops the list's references, and nothing is called on the pins
                    // themselves.
                    PinsList.Clear();
                }
                disposedValue = true;
            }
        }

        /// <summary>
        /// Esta sobrecarga del método Dispose() sin parámetros libera
        /// los elementos de PinList y los recursos no gererenciados por
        /// el recolector de basura (Garbage Collector).
        /// </summary>
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose (disposing As Boolean).
            Dispose(true);
            // This keeps a finalizer declared in a derived class from running after an explicit
            // Dispose.
            System.GC.SuppressFinalize(this);
        }
        #endregion
        /// <summary>
        /// Obtiene un bit del estado de todos los Pines de up conector en
        /// particular.
        /// </summary>
        /// <param name="iPin">Número de pin</param>
        /// <returns>True = Estado es activo</returns>
        public bool GetPinState(int iPin)
        {
            // The index is a bit position, not a PinNo. Outside 0 to Count - 1 it throws
            // ArgumentOutOfRangeException.
            return moPinsState.Get(iPin);
        }
        /// <summary>
        /// Establece un bit del estado de todos los Pines de un conector
        /// en particular.
        /// </summary>
        /// <param name="iPin">Número de Pin</param>
        /// <param name="bVal">Estado del Pin (false = 0-TTL, true = 1-TTL)</param>
        public void SetPinState(int iPin, bool bVal)
        {
            moPinsState.Set(iPin, bVal);
        }
        /// <summary>
        /// Establece el valor de los bits de estado de los bits de un bloque
        /// de memoria desordenado
        /// </summary>
        /// <param name="oCuStateArray">La representación del estado de los pines</param>
        public void SetPinsState(System.Collections.BitArray oCuStateArray)
        {
            // The caller's array is kept as it is, so later SetPinState calls change that array
            // too, and its Length becomes the valid pin range.
            moPinsState = oCuStateArray;
        }
        /// <summary>
        /// Establece el valor de los bits de estado de los bits de un bloque de memoria
        /// </summary>
        /// <param name="iCuStateBytes">Vector de bytes en el que cada bit representa al pin</param>
        public void SetPinsState(byte[] iCuStateBytes)
        {
            moPinsState = null;
            // Each byte gives eight bits, least significant bit first. For example, {0x05} gives
            // Count 8 with pins 0 and 2 on. The bit count then follows the array length, not
            // IOPinsQuant.
            moPinsState = new System.Collections.BitArray(iCuStateBytes);
        }
        /// <summary>
        /// Encuentra un pin específico de la colección de pines conectada
        /// a una interface en particular.
        /// </summary>
        /// <param name="iPin">Número de pin</param>
        /// <returns>CompPin | Null</returns>
        public CompPin FindPin(System.Byte iPin)
        {
            // Find returns null when no pin has that number.
            if (PinsList != null)
                return PinsList.Find(item => item.PinNo == iPin);
            else
                return null;
        }
        /// <summary>
        /// Encuentra el indice del Pin en la lista de pines conectados
        /// a la interface
        /// </summary>
        /// <param name="iPin">Número de pin</param>
        public int FindPinIndex(System.Byte iPin)
        {
            // FindIndex returns -1 when no pin has that number.
            if (PinsList != null)
                return PinsList.FindIndex(item => item.PinNo == iPin);
            else
                return 0;
        }
    }
}
