/*
 * Declares a fixed catalogue of static read-only properties on ZiboDataRefs, each returning a
 * DataRefElement that names one indexed "laminar/B738/fmc1/LineNN_?[i]" path. The entries are
 * grouped by line (Line01, then Line02) and by the letter block before the bracket. Every getter
 * is expression-bodied, so each read builds a new element rather than returning a stored one. All
 * 126 entries share the same Units, Description and Frequency values, so the DataRef string is the
 * only field that tells them apart. No state is kept and no call order is required; callers just
 * read whichever properties they need.
 */
namespace XPGartevoConnector
{
    public sealed partial class ZiboDataRefs
    {
        #region fmc1

        #region Line01

        /// <summary>
        /// Line01_LX entries run from index 13 through 23 (11 properties), and the digits after
        /// "LX" in the property name match the bracket index in the path, so B738_fmc1_Line01_LX13
        /// reads "laminar/B738/fmc1/Line01_LX[13]". Because of the "=&gt;" getter, each read makes
        /// a new DataRefElement. A change to the returned object, such as a new Frequency, is not
        /// seen on the next read of this property. DefaultFrequency is also evaluated on every
        /// read, so an element picks up whatever value it holds at that moment.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX13 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_LX[13]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// Only the bracket index changes from the previous entry. The name suffix and the path
        /// index are typed separately and nothing checks that they agree, so when an entry is
        /// copied both must be edited. For example, LX14 has to carry "[14]" in its path, or this
        /// property would quietly point at another index.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX14 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_LX[14]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_LX15 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_LX[15]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_LX16 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_LX[16]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_LX17 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_LX[17]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_LX18 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_LX[18]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// Units is the string "float" here and on every other entry in this listing. It is text
        /// handed to DataRefElement, not a C# type, and the code shown never converts anything with
        /// it.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX19 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_LX[19]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_LX20 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_LX[20]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_LX21 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_LX[21]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_LX22 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_LX[22]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// Last LX entry, at index 23. The M block that follows restarts its own index at 0, so
        /// indices are counted per letter block, not across the line.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX23 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_LX[23]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// The Line01_M block has 24 properties with indices 0 to 23. Its suffix maps straight to
        /// the path in the same way: M0 gives "laminar/B738/fmc1/Line01_M[0]" and M23 gives
        /// "...Line01_M[23]". Brackets cannot appear in a C# identifier, so the index is written as
        /// plain digits after the letter. This keeps M1 and M11 distinct names, since each property
        /// carries exactly one index.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_M0 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[0]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M1 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[1]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M2 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[2]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M3 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[3]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M4 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[4]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M5 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[5]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M6 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[6]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M7 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[7]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M8 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[8]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M9 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[9]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// This is the first two-digit index in the M block. The name changes from M9 to M10 and
        /// the path from "[9]" to "[10]", with no zero padding on either side.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_M10 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[10]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M11 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[11]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M12 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[12]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// Description is "FMC Char" on every entry in this listing. Looking an element up by
        /// Description, or grouping by it, cannot tell these properties apart; only the DataRef
        /// string is unique to each.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_M13 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[13]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M14 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[14]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M15 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[15]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M16 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[16]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M17 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[17]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M18 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[18]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M19 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[19]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M20 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[20]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M21 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[21]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_M22 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[22]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// Last M entry, at index 23, which closes the 24-entry M block.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_M23 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_M[23]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// The Line01_S block follows the same 24-entry, 0 to 23 layout as M, changing only the
        /// letter before the bracket. For example, S7 maps to "laminar/B738/fmc1/Line01_S[7]". The
        /// three element fields besides DataRef are identical to the other blocks.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_S0 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[0]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S1 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[1]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S2 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[2]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S3 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[3]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S4 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[4]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S5 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[5]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S6 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[6]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S7 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[7]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S8 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[8]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S9 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[9]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S10 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[10]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// Within a block, each property's name and DataRef differ from their neighbours only in
        /// the index digits. A search-and-replace on the letter alone could therefore turn a whole
        /// S block into another block's paths, so any bulk edit should be checked against the index
        /// range listed for each block.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_S11 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[11]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S12 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[12]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S13 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[13]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S14 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[14]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S15 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[15]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S16 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[16]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S17 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[17]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S18 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[18]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S19 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[19]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S20 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[20]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S21 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[21]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_S22 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[22]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// Last S entry, at index 23. The S block, like M and X, contains exactly 24 properties in
        /// this listing.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_S23 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_S[23]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// The Line01_X block again has 24 properties, indices 0 to 23. For example, X0 reads
        /// "laminar/B738/fmc1/Line01_X[0]". Frequency here is DefaultFrequency, the same as
        /// everywhere else in this listing, so every element is given the same frequency value.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_X0 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[0]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X1 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[1]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X2 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[2]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X3 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[3]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X4 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[4]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X5 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[5]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X6 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[6]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X7 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[7]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X8 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[8]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X9 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[9]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// Here too the suffix and path go from single to double digits together, X9 to X10 and
        /// "[9]" to "[10]". The property name stays the only handle a caller uses to pick this
        /// path.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_X10 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[10]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X11 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[11]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X12 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[12]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X13 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[13]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X14 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[14]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X15 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[15]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X16 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[16]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X17 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[17]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X18 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[18]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X19 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[19]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X20 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[20]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X21 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[21]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line01_X22 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[22]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// Last Line01 entry, X23. Line01 has 83 properties in all: 11 LX, 24 M, 24 S and 24 X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_X23 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line01_X[23]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        #endregion
        #region Line02

        /// <summary>
        /// Line02 entries differ from Line01 in both the name ("Line02" after "fmc1_") and the path
        /// segment ("Line02_G[...]"). Copying a Line01 property to make a Line02 one means changing
        /// both places, or the new property would read a Line01 path under a Line02 name. The G
        /// block runs from index 0 to 23, so G0 maps to "laminar/B738/fmc1/Line02_G[0]".
        /// </summary>
        public static DataRefElement B738_fmc1_Line02_G0 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[0]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G1 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[1]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G2 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[2]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G3 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[3]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G4 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[4]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G5 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[5]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G6 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[6]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G7 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[7]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G8 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[8]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G9 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[9]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// G10 pairs with "[10]"; the index mapping is unchanged from the Line01 blocks.
        /// </summary>
        public static DataRefElement B738_fmc1_Line02_G10 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[10]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G11 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[11]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G12 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[12]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G13 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[13]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G14 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[14]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G15 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[15]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G16 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[16]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G17 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[17]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G18 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[18]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G19 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[19]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G20 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[20]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G21 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[21]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_G22 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[22]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// Last G entry, at index 23, which closes a 24-entry block like M, S and X on Line01.
        /// </summary>
        public static DataRefElement B738_fmc1_Line02_G23 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_G[23]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I0 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[0]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I1 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[1]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I2 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[2]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I3 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[3]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I4 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[4]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I5 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[5]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I6 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[6]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I7 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[7]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I8 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[8]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I9 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[9]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// Same per-index shape as the earlier entries: I10 pairs with
        /// "laminar/B738/fmc1/Line02_I[10]", with Units, Description and Frequency unchanged.
        /// </summary>
        public static DataRefElement B738_fmc1_Line02_I10 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[10]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I11 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[11]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I12 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[12]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I13 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[13]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I14 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[14]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I15 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[15]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I16 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[16]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        public static DataRefElement B738_fmc1_Line02_I17 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[17]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        /// <summary>
        /// Last entry in the listing, I18. Line02 holds 43 properties here (24 G and 19 I), for 126
        /// entries in total across both lines, each built anew on every read.
        /// </summary>
        public static DataRefElement B738_fmc1_Line02_I18 =>
            new DataRefElement
            {
                DataRef = "laminar/B738/fmc1/Line02_I[18]",
                Units = "float",
                Description = "FMC Char",
                Frequency = DefaultFrequency
            };
        #endregion
        #endregion
    }
}
