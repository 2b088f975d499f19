using System;

namespace XPGartevoConnector
{
    /// <summary>
    /// One X-Plane dataref: its path, its last value and when that value came. The id is the
    /// index the connector sends in the RREF request, so X-Plane's answers name the element.
    /// </summary>
    public class DataRefElement
    {
        private static readonly Object lockElement = new Object();
        private static int current_id = 0;

        public int Id { get; set; }
        public string DataRef { get; set; }
        public string Units { get; set; }
        public string Description { get; set; }
        public int Frequency { get; set; }
        public bool IsStr { get; set; }
        public bool IsInitialized { get; set; }
        public DateTime LastUpdate { get; set; }
        public float Value { get; set; }

        public delegate void NotifyChangeHandler(DataRefElement sender, float newValue);
        public event NotifyChangeHandler OnValueChange;

        public DataRefElement()
        {
            lock (lockElement)
            {
                Id = current_id = current_id + 1;
            }
            IsInitialized = false;
            LastUpdate = DateTime.MinValue;
        }

        /// <summary>
        /// Stamps LastUpdate for a matching id; returns true and raises the notice on the first
        /// value and on every change.
        /// </summary>
        public bool Update(int id, float value)
        {
            if (id != Id)
                return false;
            LastUpdate = DateTime.Now;
            if (IsInitialized && value == Value)
                return false;
            Value = value;
            IsInitialized = true;
            OnValueChange?.Invoke(this, Value);
            return true;
        }
    }
}
