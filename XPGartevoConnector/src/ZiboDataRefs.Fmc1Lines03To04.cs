/*
 * Gives callers a fixed set of named descriptors for single elements of character-cell datarefs,
 * each built with the same units, description and frequency. Each property packs a dataref path
 * into a DataRefElement, and the number in the property name matches the bracketed index in the
 * path. The entries follow one another in order: the Line03 series I, L, M, S and X, then the
 * start of the Line04 G series. No state is kept between reads, because each property creates a
 * new object every time it is read. Nothing here depends on the order of calls.
 */
namespace XPGartevoConnector
{
	public sealed partial class ZiboDataRefs
	{
		/// <summary>
		/// The `=&gt;` body is a getter, not a stored field, so each read of B738_fmc1_Line03_I1
		/// allocates a new DataRefElement. Two reads give two separate objects with equal contents,
		/// and a caller that changes one of them leaves later reads untouched. Code that compares
		/// these descriptors by reference will never see two reads as the same object.
		/// </summary>
		public static DataRefElement B738_fmc1_Line03_I1 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[1]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I2 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[2]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I3 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[3]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I4 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[4]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I5 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[5]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I6 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[6]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I7 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[7]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I8 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[8]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I9 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[9]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		/// <summary>
		/// From here the bracketed index has two digits and no zero padding ("[10]"), while the
		/// line number in the path stays padded as "Line03". Keep both styles when adding entries,
		/// since the path text is used exactly as written.
		/// </summary>
		public static DataRefElement B738_fmc1_Line03_I10 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[10]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I11 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[11]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I12 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[12]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I13 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[13]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I14 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[14]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I15 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[15]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I16 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[16]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I17 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[17]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I18 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[18]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I19 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[19]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I20 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[20]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I21 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[21]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I22 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[22]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_I23 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_I[23]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L0 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[0]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L1 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[1]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L2 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[2]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L3 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[3]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L4 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[4]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L5 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[5]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L6 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[6]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L7 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[7]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L8 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[8]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L9 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[9]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L10 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[10]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L11 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[11]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L12 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[12]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L13 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[13]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L14 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[14]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L15 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[15]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L16 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[16]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L17 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[17]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L18 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[18]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L19 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[19]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L20 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[20]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L21 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[21]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_L22 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[22]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		/// <summary>
		/// Last L entry for Line03: the name suffix 23 and the path index "[23]" agree, closing a 0
		/// to 23 range.
		/// </summary>
		public static DataRefElement B738_fmc1_Line03_L23 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_L[23]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		/// <summary>
		/// The M series copies the L layout exactly: 24 entries indexed 0 to 23, with M replacing L
		/// in both the property name and the path. A typo that changes the letter in only one of
		/// the two places still compiles.
		/// </summary>
		public static DataRefElement B738_fmc1_Line03_M0 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[0]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M1 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[1]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M2 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[2]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M3 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[3]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M4 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[4]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M5 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[5]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M6 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[6]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M7 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[7]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M8 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[8]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M9 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[9]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M10 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[10]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M11 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[11]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M12 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[12]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M13 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[13]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M14 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[14]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M15 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[15]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M16 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[16]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M17 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[17]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M18 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[18]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M19 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[19]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M20 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[20]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M21 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[21]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M22 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[22]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_M23 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_M[23]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		/// <summary>
		/// The S series starts at index 0 and follows the same pattern as L and M, 24 entries up to
		/// S23. Units, Description and Frequency stay the same, so only the path string identifies
		/// each element.
		/// </summary>
		public static DataRefElement B738_fmc1_Line03_S0 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[0]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S1 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[1]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S2 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[2]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S3 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[3]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S4 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[4]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S5 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[5]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S6 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[6]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S7 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[7]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S8 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[8]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S9 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[9]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S10 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[10]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S11 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[11]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S12 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[12]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S13 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[13]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S14 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[14]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S15 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[15]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S16 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[16]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S17 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[17]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S18 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[18]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S19 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[19]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S20 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[20]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S21 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[21]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_S22 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[22]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		/// <summary>
		/// Last S entry, index 23. Two properties with the same name in this class would fail to
		/// compile, so each name must stay unique.
		/// </summary>
		public static DataRefElement B738_fmc1_Line03_S23 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_S[23]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		/// <summary>
		/// The X series is the last Line03 series here, again indexed 0 to 23. Counting I (23), L,
		/// M, S and X (24 each), Line03 has 119 descriptors in this file.
		/// </summary>
		public static DataRefElement B738_fmc1_Line03_X0 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[0]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X1 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[1]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X2 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[2]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X3 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[3]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X4 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[4]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X5 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[5]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X6 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[6]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X7 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[7]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X8 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[8]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X9 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[9]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		/// <summary>
		/// Index 10 of the X series, where the path moves from one-digit to two-digit indexes
		/// ("[9]" then "[10]"), as in the other series.
		/// </summary>
		public static DataRefElement B738_fmc1_Line03_X10 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[10]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X11 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[11]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X12 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[12]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X13 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[13]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X14 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[14]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X15 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[15]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X16 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[16]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X17 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[17]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X18 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[18]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X19 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[19]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X20 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[20]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X21 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[21]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line03_X22 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[22]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		/// <summary>
		/// X23 is the final Line03 entry. After it, both the name and the path switch to Line04.
		/// </summary>
		public static DataRefElement B738_fmc1_Line03_X23 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line03_X[23]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		/// <summary>
		/// The first Line04 entry: "04" appears in both the property name and the path, so moving
		/// an entry to another line means editing both. The G series starts at index 0.
		/// </summary>
		public static DataRefElement B738_fmc1_Line04_G0 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line04_G[0]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line04_G1 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line04_G[1]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line04_G2 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line04_G[2]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line04_G3 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line04_G[3]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line04_G4 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line04_G[4]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		public static DataRefElement B738_fmc1_Line04_G5 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line04_G[5]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
		    
		/// <summary>
		/// G6 is the highest G index in this file, so the G entries here run from 0 to 6, giving
		/// seven descriptors. Like every entry above, each read returns a new object whose
		/// Frequency comes from DefaultFrequency at that moment.
		/// </summary>
		public static DataRefElement B738_fmc1_Line04_G6 =>
		    new()
		    {
		        DataRef = "laminar/B738/fmc1/Line04_G[6]",
		        Units = "float",
		        Description = "FMC Char",
		        Frequency = DefaultFrequency
		    };
	}
}
