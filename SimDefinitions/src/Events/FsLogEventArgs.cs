using System;

namespace SimDefinitions.Events
{
    /// <summary>
    /// One line for the program's log; Critical marks an error.
    /// </summary>
    public class FsLogEventArgs : EventArgs
    {
        public string Log { get; }
        public bool Critical { get; }

        public FsLogEventArgs(string log, bool critical = false)
        {
            Log = log;
            Critical = critical;
        }
    }
}
