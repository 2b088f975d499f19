/*
 * Declares one static, read-only property for each element of six indexed dataref arrays under
 * "laminar/B738/fmc1/Line04_", so other code can name a single element by property instead of
 * building its path string. The six groups are I, L, M, S, SI and G, and in every group the
 * property's numeric suffix equals the index in the brackets of its path. Each getter builds a new
 * DataRefElement on every read and fills in that path, Units "float", Description "FMC Char" and
 * the DefaultFrequency value. No state is kept or cached between reads, so the order of calls
 * doesn't matter.
 */
using System;

namespace XPGartevoConnector
{
    public sealed partial class ZiboDataRefs
    {
        public static DataRefElement B738_fmc1_Line04_I12 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[12]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// The getter is expression-bodied and uses new, so every read builds a separate
        /// DataRefElement. object.ReferenceEquals on two reads of B738_fmc1_Line04_I13 is false.
        /// Any change made to one returned instance stays with that instance and is not seen by the
        /// next read. Code that needs one stable object should keep the instance it got rather than
        /// read the property again.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_I13 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[13]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// The property name and the path carry the same group letter and index:
        /// B738_fmc1_Line04_I14 yields "laminar/B738/fmc1/Line04_I[14]". When an entry is added or
        /// copied, the name suffix and the bracket must be edited together. Nothing here checks one
        /// against the other, so a copy that changes only the name would still point at the old
        /// element.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_I14 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[14]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// Every property in this file sets Description to the same "FMC Char" text and Units to
        /// "float". DataRef is therefore the only field that tells these entries apart. Anything
        /// that groups or keys elements by Description or Units would put all of them under one
        /// key.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_I15 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[15]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// DefaultFrequency is read inside the getter each time rather than once, so each new
        /// instance takes whatever value DefaultFrequency holds at the moment of the read. Every
        /// entry here uses it, so none of these elements has a rate of its own.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_I16 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[16]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// Each property has only a getter, so code cannot assign a different element to
        /// B738_fmc1_Line04_I17. To change what it returns, edit the object initializer inside the
        /// getter.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_I17 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[17]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I18 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[18]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I19 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[19]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I20 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[20]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// The getters touch no shared field and only create and return a fresh object. Reads from
        /// several threads at once each get their own instance, and no read affects another.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_I21 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[21]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I22 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[22]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I23 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[23]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }

        /// <summary>
        /// The L group runs from L0 to L23 in index order, 24 properties, with paths from
        /// "laminar/B738/fmc1/Line04_L[0]" to "laminar/B738/fmc1/Line04_L[23]". It differs from the
        /// other groups only in the letter before the bracket.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_L0 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[0]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L1 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[1]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L2 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[2]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L3 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[3]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// All paths in this file share the prefix "laminar/B738/fmc1/Line04_". Only the group
        /// letters and the bracketed index vary, as in "Line04_L[4]" for B738_fmc1_Line04_L4.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_L4 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[4]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L5 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[5]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L6 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[6]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L7 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[7]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L8 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[8]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L9 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[9]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// From here the index has two digits. L10 maps to "Line04_L[10]" with no zero padding,
        /// while the line part of the path is always written "Line04" with its leading zero. A new
        /// entry for an index below ten uses a single digit, as L9 does with "[9]".
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_L10 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[10]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L11 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[11]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L12 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[12]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L13 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[13]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L14 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[14]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L15 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[15]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// Each index is written as a literal inside its string and is not computed. Renumbering a
        /// group means editing every path string in that group by hand, along with the matching
        /// property names.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_L16 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[16]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L17 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[17]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L18 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[18]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L19 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[19]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L20 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[20]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L21 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[21]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_L22 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[22]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// L23 closes the L group. As in the I, M, S and G groups, 23 is the highest index
        /// declared.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_L23 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_L[23]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }

        /// <summary>
        /// The M group declares indices 0 through 23, 24 properties, with paths
        /// "laminar/B738/fmc1/Line04_M[0]" to "laminar/B738/fmc1/Line04_M[23]".
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_M0 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[0]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M1 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[1]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M2 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[2]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M3 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[3]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M4 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[4]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M5 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[5]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// Reading B738_fmc1_Line04_M6 runs the getter, which builds a DataRefElement with DataRef
        /// "laminar/B738/fmc1/Line04_M[6]", Units "float", Description "FMC Char" and the current
        /// DefaultFrequency, and returns it. Nothing else happens, so the read has no side effect
        /// on the class.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_M6 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[6]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M7 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[7]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M8 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[8]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M9 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[9]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// Each read allocates, so code that reads these properties over and over, for example on
        /// every update, creates a new object each time. Keeping the returned elements after the
        /// first read avoids that.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_M10 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[10]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M11 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[11]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M12 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[12]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M13 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[13]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M14 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[14]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M15 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[15]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// Each property addresses one array element through its bracket index. Covering all of the
        /// M group therefore takes 24 separate properties, M0 through M23, one path each.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_M16 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[16]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M17 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[17]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M18 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[18]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M19 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[19]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M20 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[20]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M21 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[21]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_M22 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[22]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// M23 is the last M entry. The S group that follows uses the same index range.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_M23 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_M[23]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }

        /// <summary>
        /// The S group declares indices 0 through 23, 24 properties, with paths
        /// "laminar/B738/fmc1/Line04_S[0]" to "laminar/B738/fmc1/Line04_S[23]".
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_S0 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[0]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S1 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[1]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S2 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[2]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S3 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[3]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S4 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[4]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S5 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[5]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S6 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[6]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// The S and SI groups begin with the same letter but have different paths. S7 gives
        /// "Line04_S[7]", while SI7 further down gives "Line04_SI[7]". An entry copied from one
        /// group to the other needs its letters changed in both the name and the path.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_S7 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[7]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S8 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[8]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S9 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[9]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S10 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[10]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S11 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[11]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S12 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[12]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// B738_fmc1_Line04_S13 yields "laminar/B738/fmc1/Line04_S[13]". Every property in this
        /// file follows the same name-to-path pattern.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_S13 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[13]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S14 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[14]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S15 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[15]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S16 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[16]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S17 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[17]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S18 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[18]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S19 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[19]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S20 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[20]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S21 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[21]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_S22 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[22]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// S23 closes the S group. The SI group below uses a shorter range.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_S23 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_S[23]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }

        /// <summary>
        /// The SI group declares indices 0 through 12 only, thirteen properties, with paths
        /// "laminar/B738/fmc1/Line04_SI[0]" to "laminar/B738/fmc1/Line04_SI[12]".
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_SI0 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_SI[0]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_SI1 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_SI[1]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_SI2 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_SI[2]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_SI3 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_SI[3]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// B738_fmc1_Line04_SI4 yields "laminar/B738/fmc1/Line04_SI[4]". The two-letter group name
        /// sits before the bracket in the same way the one-letter names do.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_SI4 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_SI[4]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_SI5 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_SI[5]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_SI6 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_SI[6]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_SI7 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_SI[7]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_SI8 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_SI[8]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_SI9 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_SI[9]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_SI10 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_SI[10]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_SI11 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_SI[11]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_SI12 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_SI[12]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I0 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[0]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I1 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[1]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I2 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[2]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I3 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[3]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I4 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[4]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// I5 and I15 differ by one digit in both the name and the bracket. Picking the wrong one
        /// by eye yields a valid path to a different element, with no error from this code.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_I5 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[5]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I6 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[6]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I7 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[7]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I8 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[8]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I9 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[9]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I10 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[10]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_I11 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_I[11]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }

        /// <summary>
        /// The G group starts at index 7 rather than 0 and runs through 23, seventeen properties.
        /// No G property is declared for indices 0 through 6.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_G7 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[7]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_G8 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[8]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_G9 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[9]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_G10 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[10]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// B738_fmc1_Line04_G11 yields "laminar/B738/fmc1/Line04_G[11]". As in the other groups,
        /// the index is written without padding.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_G11 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[11]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_G12 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[12]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_G13 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[13]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_G14 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[14]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// Each property is static, so it is read through the class name, as
        /// ZiboDataRefs.B738_fmc1_Line04_G15, without creating a ZiboDataRefs instance. Apart from
        /// DefaultFrequency, every call returns the same field values.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_G15 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[15]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_G16 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[16]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_G17 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[17]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_G18 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[18]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_G19 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[19]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_G20 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[20]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_G21 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[21]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        public static DataRefElement B738_fmc1_Line04_G22 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[22]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
        /// <summary>
        /// G23 is the last property here. Across the six groups this part of the class declares 126
        /// properties: 24 each for I, L, M and S, 13 for SI and 17 for G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_G23 { get => new DataRefElement() { DataRef = "laminar/B738/fmc1/Line04_G[23]", Units = "float", Description = "FMC Char", Frequency=DefaultFrequency} ; }
    }
}
