/*
 * Defines static descriptors for a run of laminar/B738/fmc1 datarefs as properties of the partial
 * ZiboDataRefs class. The run covers Line02_I at indices 19 to 23, then Line02_L, M, S and X at 0
 * to 23 each, then Line03_G at 0 to 23 and Line03_I at 0, for 126 properties. Every getter builds
 * a new DataRefElement from the same template: the dataref path, Units "float", Description "FMC
 * Char" and Frequency from DefaultFrequency. No state is kept here, and no call order matters,
 * because each property stands alone and only reads DefaultFrequency when it runs.
 */
namespace XPGartevoConnector
{
	public sealed partial class ZiboDataRefs
	{
		/// <summary>
		/// The property is expression-bodied, so the object initializer runs again on every read.
		/// Each access yields a separately built DataRefElement, and changes a caller makes to one
		/// returned element do not show up in the next read of this property. In this part the
		/// Line02_I series starts at index 19 rather than 0 and runs through index 23.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_I19 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_I[19]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// Only four members are set here: DataRef, Units, Description and Frequency. Any other
		/// member that DataRefElement may have keeps the default its own declaration gives. A field
		/// added to the type therefore needs a value written into every one of these initializers
		/// if it must differ from that default.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_I20 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_I[20]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// The bracketed index is part of the dataref string, while the property name folds it into
		/// a bare suffix. For example, the path "laminar/B738/fmc1/Line02_I[21]" becomes the name
		/// B738_fmc1_Line02_I21. The name drops the brackets and keeps the "B738_fmc1_" prefix in
		/// place of the slashes.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_I21 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_I[21]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// Name and path are matched by hand only, since nothing derives one from the other. A
		/// mistyped digit in either place still compiles, and it leaves the property pointing at a
		/// neighbouring element. For example, a path of Line02_I[23] under the name I22 would make
		/// two properties read the same dataref.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_I22 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_I[22]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// DefaultFrequency is evaluated when this getter runs, not once when the class loads. An
		/// element already handed out keeps the frequency it was built with. Only elements created
		/// by later reads would see a different value of DefaultFrequency.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_I23 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_I[23]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// Line02_L opens the first full run in this part, with indices 0 through 23 declared in
		/// ascending order, 24 entries in all. The M, S and X runs that follow use the same 0-to-23
		/// span. Together the four runs hold 96 properties.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_L0 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[0]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// Index suffixes carry no zero padding, so the names are L1, L2 and so on up to L23. As a
		/// result, an ordinal string sort of the property names would not follow declaration order.
		/// For example, it would place L10 through L19 between L1 and L2.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_L1 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[1]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L2 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[2]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L3 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[3]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L4 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[4]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L5 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[5]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L6 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[6]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L7 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[7]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L8 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[8]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L9 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[9]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// This is the first two-digit index in the L run. The path Line02_L[10] and the name
		/// suffix L10 each grow by one character. Under a string sort of names, L10 would land
		/// directly after L1 rather than after L9.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_L10 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[10]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L11 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[11]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L12 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[12]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L13 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[13]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L14 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[14]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// Units is the string literal "float" in every initializer here, not a type or an enum. A
		/// misspelling in one entry still compiles and quietly sets that entry apart from the other
		/// 125.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_L15 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[15]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L16 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[16]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L17 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[17]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L18 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[18]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L19 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[19]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L20 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[20]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L21 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[21]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_L22 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[22]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// Index 23 is the highest L index, so the run holds 24 entries. The entries are not
		/// generated from a count. Extending the run means writing a new property with its own name
		/// and its own bracketed path, with both kept in step.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_L23 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_L[23]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// Line02_M repeats the L layout exactly, and only the letter before the bracket differs. A
		/// new M entry made by copying an L entry needs that letter changed in both the property
		/// name and the path string. Changing just one of them gives a name that reads a dataref
		/// from the other series.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_M0 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[0]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M1 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[1]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M2 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[2]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M3 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[3]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M4 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[4]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M5 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[5]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M6 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[6]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M7 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[7]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M8 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[8]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M9 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[9]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// Description is "FMC Char" for every entry and does not include the series letter or the
		/// index. Among these descriptors, only the DataRef string tells two elements apart. For
		/// example, M10 and S10 differ only in the path.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_M10 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[10]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M11 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[11]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M12 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[12]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M13 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[13]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M14 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[14]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M15 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[15]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M16 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[16]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M17 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[17]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M18 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[18]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M19 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[19]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M20 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[20]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M21 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[21]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_M22 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[22]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// Because each read allocates a new element, reading a property inside a loop builds one
		/// element per pass. Code that polls many of these descriptors can read each one once and
		/// keep the result. Any later change to DefaultFrequency would then not reach the kept
		/// element.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_M23 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_M[23]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// Line02_S follows M with the same 0-to-23 span and template. The path letter is S, and
		/// the name suffix is S followed by the unpadded index. For example, Line02_S[0] maps to
		/// B738_fmc1_Line02_S0.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_S0 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[0]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S1 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[1]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S2 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[2]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S3 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[3]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S4 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[4]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S5 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[5]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S6 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[6]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S7 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[7]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S8 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[8]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S9 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[9]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S10 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[10]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S11 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[11]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S12 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[12]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S13 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[13]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S14 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[14]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// The value [15] inside the string is passed through as written and is not checked against
		/// any bound here. An index outside the range the source publishes would still produce a
		/// descriptor without error.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_S15 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[15]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S16 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[16]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S17 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[17]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S18 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[18]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S19 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[19]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S20 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[20]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S21 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[21]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_S22 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[22]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// S23 closes the S run at the same upper index as L and M. Each of these runs ends at
		/// bracket 23, so a loop over 0 to 23 can check that all 24 names exist for a series.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_S23 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_S[23]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// Line02_X is the last full Line02 run in this part, again with indices 0 to 23. As in the
		/// other runs, the only change from one entry to the next is the bracketed index and the
		/// matching name suffix.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_X0 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[0]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X1 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[1]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X2 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[2]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X3 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[3]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X4 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[4]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X5 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[5]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X6 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[6]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X7 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[7]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X8 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[8]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X9 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[9]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// The two-digit index 10 appears in both places: "Line02_X[10]" in the path and X10 in the
		/// name. Any renaming scheme has to keep both spellings in step.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_X10 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[10]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X11 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[11]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X12 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[12]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X13 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[13]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X14 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[14]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X15 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[15]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X16 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[16]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X17 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[17]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X18 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[18]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X19 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[19]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X20 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[20]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X21 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[21]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line02_X22 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[22]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// X23 is the final Line02 entry here. The next property moves to Line03, so the Line02
		/// part of this class covers I19 to I23 followed by four complete runs.
		/// </summary>
		public static DataRefElement B738_fmc1_Line02_X23 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line02_X[23]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// Line03 begins with its G series at index 0 and not with I. The order here is therefore
		/// Line03_G0 through G23, followed by Line03_I0. The same template applies, so G0 maps to
		/// the path "laminar/B738/fmc1/Line03_G[0]".
		/// </summary>
		public static DataRefElement B738_fmc1_Line03_G0 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[0]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G1 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[1]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G2 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[2]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G3 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[3]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G4 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[4]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G5 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[5]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G6 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[6]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G7 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[7]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G8 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[8]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G9 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[9]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// The line number in the path (Line03) and the series letter (G) both come before the
		/// bracket. A path copied from Line02 needs both changed. Editing only the letter would
		/// leave the name saying Line03 while the element reads a Line02 dataref.
		/// </summary>
		public static DataRefElement B738_fmc1_Line03_G10 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[10]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G11 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[11]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G12 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[12]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G13 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[13]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G14 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[14]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G15 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[15]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G16 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[16]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G17 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[17]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G18 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[18]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G19 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[19]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G20 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[20]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G21 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[21]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		public static DataRefElement B738_fmc1_Line03_G22 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[22]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// G23 ends the Line03_G run. Like every full run in this part, it spans indices 0 to 23,
		/// which gives 24 entries.
		/// </summary>
		public static DataRefElement B738_fmc1_Line03_G23 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_G[23]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};

		/// <summary>
		/// This is the only Line03_I entry here, at index 0. It follows the same template as the
		/// rest, mapping "laminar/B738/fmc1/Line03_I[0]" to B738_fmc1_Line03_I0. Its units,
		/// description and frequency are identical to those of every other property in the class
		/// part.
		/// </summary>
		public static DataRefElement B738_fmc1_Line03_I0 => new DataRefElement
		{
			DataRef = "laminar/B738/fmc1/Line03_I[0]",
			Units = "float",
			Description = "FMC Char",
			Frequency = DefaultFrequency
		};
	}
}
