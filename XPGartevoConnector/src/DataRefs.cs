/*
 * Holds a few of X-Plane's built-in datarefs as getters that build a fresh element on each read. A
 * caller can therefore change Frequency or state on its copy without touching any other copy.
 */
namespace XPGartevoConnector
{
    /// <summary>
    /// X-Plane's own datarefs the program reads. Each access builds a new element.
    /// </summary>
    public static class DataRefs
    {
        public static DataRefElement TimeTotalRunningTimeSec
        {
            get { return new DataRefElement() { DataRef = "sim/time/total_running_time_sec", Units = "seconds", Description = "Time since the simulator started", Frequency = 1 }; }
        }

        public static DataRefElement VersionXplaneInternalVersion
        {
            get { return new DataRefElement() { DataRef = "sim/version/xplane_internal_version", Units = "int", Description = "X-Plane internal version", Frequency = 1 }; }
        }

        /// <summary>
        /// StringLenght matches the size given in Units. XPlaneConnector subscribes one path[i]
        /// element per character, so 260 here means 260 separate subscriptions.
        /// </summary>
        public static StringDataRefElement AircraftViewAcfDescrip
        {
            get { return new StringDataRefElement() { DataRef = "sim/aircraft/view/acf_descrip", Units = "byte[260]", Description = "Aircraft description", Frequency = 1, StringLenght = 260 }; }
        }

        public static StringDataRefElement AircraftViewAcfTailnum
        {
            get { return new StringDataRefElement() { DataRef = "sim/aircraft/view/acf_tailnum", Units = "byte[40]", Description = "Tail number", Frequency = 1, StringLenght = 40 }; }
        }
    }
}
