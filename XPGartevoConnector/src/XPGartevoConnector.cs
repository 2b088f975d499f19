/*
 * Describes dataref entries: GartevoDataRefs hands out preset DataRefElement descriptors, and
 * StringDataRefElement tracks a string dataref that arrives either whole or one character at a
 * time. A whole-string update raises OnValueChange whenever the text changes. Character updates
 * build StrValue in place and raise the event only once StringLenght characters have been
 * received.
 */
using System;
using System.Collections.Generic;
using System.Timers;

namespace XPGartevoConnector
{
    /// <summary>
    /// Each property builds a new element on every access, so a caller can change its copy without
    /// affecting others.
    /// </summary>
    public sealed class GartevoDataRefs
    {
        public DateTime RevDate { get { return revDate; } }
        private DateTime revDate = new DateTime(2017, 11, 17, 19, 33, 45);
        public int RevBuild { get { return revBuild; } }
        private int revBuild = 1110;

        /// <summary>
        /// Update frequency given to every descriptor below.
        /// </summary>
        static int DefaultFrequency = 5;

        public static DataRefElement OrbitXpStatus
        {
            get { return new DataRefElement() { DataRef = "gartevo/orbitxp/controls/status", Units = "float", Description = "Status of OrbitXP, 0 = no connection, 1 = Run & Connected, 2 = Disconnected", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement OrbitXPCoverSwitchPos
        {
            get { return new DataRefElement() { DataRef = "gartevo/orbitxp/switches/covers/position", Units = "int", Description = "Status of OrbitXP, 0 = no connection, 1 = Run & Connected, 2 = Disconnected", Frequency = DefaultFrequency }; }
        }

        public static DataRefElement SelectedCmd
        {
            get { return new DataRefElement() { DataRef = "gartevo/orbitxp/controls/selected_cmd", Units = "integer", Description = "Selected Cmd that requires Begin and End", Frequency = DefaultFrequency }; }
        }
    }

    public class StringDataRefElement : DataRefElement
    {
        /// <summary>
        /// One lock shared by all instances guards both the id counter and the character updates.
        /// </summary>
        private static readonly Object lockElement = new Object();
        /// <summary>
        /// Ids count upward from here, so the first instance gets 100001.
        /// </summary>
        private static int current_id = 100000;
        /// <summary>
        /// Counts character updates received, not distinct positions, and stops rising at
        /// StringLenght.
        /// </summary>
        private int CharactersInitialized = 0;

        public int StringLenght { get; set; }
        public string StrValue { get; set; }

        public delegate void NotifyChangeHandler(StringDataRefElement sender, string newValue);  //Delegate defenition
        public event NotifyChangeHandler OnValueChange;
        public StringDataRefElement() : base()
        {
            IsStr = true;
            lock (lockElement)
            {
                Id = current_id = current_id + 1;
            }
            CharactersInitialized = 0;
            StrValue = "";
        }
        /// <summary>
        /// True from the start when StringLenght is 0 or less.
        /// </summary>
        public bool IsCompletelyInitialized { get { return CharactersInitialized >= StringLenght; } }

        /// <summary>
        /// Timestamps any update whose id matches, but returns true and raises the event only when
        /// the text differs.
        /// </summary>
        public bool Update(int id, string value)
        {
            if (id == Id)
            {
                LastUpdate = DateTime.Now;
                if (value != StrValue)
                {
                    StrValue = value;
                    IsInitialized = true;
                    OnValueChange?.Invoke(this, StrValue);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// A non-null character is written at index, padding with spaces first, so "AB", 4, 'X'
        /// gives "AB  X". A null character cuts the string at index, so "ABC", 1 gives "A".
        /// </summary>
        public void Update(int index, char character)
        {

            lock (lockElement)
            {
                if (!IsCompletelyInitialized) CharactersInitialized++;
                if (character != 0x00)
                {
                    if (StrValue.Length <= index)
                        StrValue = StrValue.PadRight(index + 1, ' ');
                    var prevChar = StrValue[index];
                    if (prevChar != character)
                    {
                        StrValue = StrValue.Remove(index, 1).Insert(index, character.ToString());
                    }
                }
                else if (StrValue.Length > index)
                    StrValue = StrValue.Substring(0, index);
                // Until the count is reached, changes are made without notifying listeners.
                if (IsCompletelyInitialized)
                {
                    OnValueChange?.Invoke(this, StrValue);    //event call
                }
            }
        }
        /// <summary>
        /// Raises the event with sVal but leaves StrValue unchanged.
        /// </summary>
        public void ChangeDataRef(string sVal)
        {
            OnValueChange?.Invoke(this, sVal);    //event call
        }
    }
}
