/*
 * Declares a block of read-only static properties on ZiboDataRefs, each of which builds and
 * returns a fresh DataRefElement for one indexed path string under laminar/B738/fmc1, covering
 * Line05 and Line06 entries. Every element gets the same Units value "float", the same Description
 * "FMC Char" and a Frequency taken from DefaultFrequency, so the DataRef path is the one field
 * that tells the entries apart. The properties share no state with each other. The only outside
 * value they read is DefaultFrequency, and they can be read in any order.
 */
using System;

namespace XPGartevoConnector
{
    public sealed partial class ZiboDataRefs
    {
        /// <summary>
        /// Each property uses an expression body (=&gt;), so it is a getter that runs the object
        /// initializer on every read rather than a field set once. Two reads of
        /// B738_fmc1_Line05_M19 therefore yield two distinct DataRefElement objects, and
        /// ReferenceEquals on them is false. Changing Frequency or any other settable member on one
        /// leaves the other, and every later read, untouched. A caller that needs one stable
        /// instance has to store the first result itself.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M19 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_M[19]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// The object initializer first calls DataRefElement's parameterless constructor and then
        /// assigns DataRef, Units, Description and Frequency in that order. Any other member of
        /// DataRefElement keeps whatever value that constructor gives it, since nothing here sets
        /// it.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M20 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_M[20]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_M21 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_M[21]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_M22 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_M[22]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// The Line05_M run in this block holds only indices 19 through 23, five entries, after
        /// which the list moves on to Line05_S starting at index 0. The digits at the end of each
        /// property name repeat the bracketed index in its path, so B738_fmc1_Line05_M23 carries
        /// "laminar/B738/fmc1/Line05_M[23]". That pairing is kept by hand, not computed. Copying a
        /// line and changing only one of the two numbers still compiles, but it leaves the name
        /// pointing at a different slot than it claims.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M23 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_M[23]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// Line05_S spans indices 0 to 23, giving 24 properties. The Line05_X, Line06_G, Line06_I
        /// and Line06_L runs below use the same count. Apart from the letter group and index inside
        /// the path string and the matching property name, every line in these runs is identical.
        /// Changing Units or Description for the whole set therefore means editing each line,
        /// because only Frequency draws on a shared value.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_S0 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[0]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S1 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[1]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S2 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[2]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S3 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[3]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S4 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[4]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S5 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[5]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S6 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[6]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// Worked example of the naming rule: B738_fmc1_Line05_S7 is built from the prefix
        /// B738_fmc1_, the line tag Line05, an underscore, the group letter S and the index 7. Its
        /// path is laminar/B738/fmc1/ followed by Line05_S and the index in brackets, [7].
        /// Underscores in the property name stand where the path has slashes after B738 and fmc1.
        /// The brackets are dropped from the name because C# identifiers cannot contain them.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_S7 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[7]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S8 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[8]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S9 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[9]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S10 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[10]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// Each getter has no parameters and no branches, so its result cannot depend on the caller
        /// or on any input. The only path through it is the single object creation, and it throws
        /// only if that creation, one of the member assignments or the read of DefaultFrequency
        /// throws.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_S11 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[11]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S12 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[12]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S13 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[13]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S14 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[14]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// Frequency is copied from DefaultFrequency each time the getter runs, not once when the
        /// type is initialized. An element therefore carries the value DefaultFrequency had at the
        /// moment that element was built.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_S15 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[15]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S16 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[16]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S17 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[17]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S18 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[18]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S19 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[19]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S20 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[20]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S21 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[21]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S22 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[22]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_S23 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_S[23]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// Line05_X is the third and last group for Line05 in this block, again with indices 0 to
        /// 23. Units, Description and the path are all plain string literals. A typo in any of
        /// them, such as "Float" or a wrong index inside the brackets, compiles without complaint
        /// and only shows up wherever the element's values are later used.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_X0 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[0]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X1 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[1]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X2 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[2]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X3 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[3]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X4 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[4]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X5 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[5]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X6 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[6]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X7 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[7]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// Keeping the entries in ascending index order, one per line, makes a gap or a duplicate
        /// visible at a glance. In a full run, the entry for index n sits n entries after index 0,
        /// as X8 does after X0, and its path ends in [8].
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_X8 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[8]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X9 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[9]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X10 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[10]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X11 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[11]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X12 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[12]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X13 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[13]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X14 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[14]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X15 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[15]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// Being public and static, each entry is read as ZiboDataRefs.B738_fmc1_Line05_X16, for
        /// example, with no instance of the class needed. The sealed and partial modifiers on the
        /// class do not change that.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_X16 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[16]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X17 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[17]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X18 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[18]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X19 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[19]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X20 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[20]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X21 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[21]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X22 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[22]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line05_X23 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line05_X[23]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// Line06 begins here with group G, indices 0 to 23. The path prefix laminar/B738/fmc1/
        /// stays the same, and only the line tag changes from Line05 to Line06. Names and paths
        /// across the two lines therefore differ only in that token, the group letter and the
        /// index.
        /// </summary>
        public static DataRefElement B738_fmc1_Line06_G0 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[0]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G1 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[1]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G2 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[2]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G3 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[3]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G4 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[4]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G5 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[5]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G6 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[6]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G7 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[7]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G8 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[8]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G9 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[9]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G10 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[10]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G11 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[11]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G12 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[12]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G13 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[13]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G14 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[14]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G15 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[15]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G16 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[16]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G17 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[17]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G18 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[18]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G19 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[19]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G20 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[20]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G21 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[21]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G22 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[22]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_G23 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_G[23]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// Line06_I follows the same pattern with indices 0 to 23. Nothing here checks for
        /// duplicate paths, so two properties may legally carry the same DataRef string. Keeping
        /// the paths unique across the class depends on the list being written correctly.
        /// </summary>
        public static DataRefElement B738_fmc1_Line06_I0 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[0]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I1 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[1]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I2 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[2]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I3 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[3]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I4 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[4]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I5 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[5]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I6 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[6]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I7 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[7]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I8 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[8]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I9 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[9]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I10 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[10]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// Because these are separate properties rather than a collection, nothing here lets a
        /// caller loop over the indices. An entry is reached only by its exact property name, such
        /// as B738_fmc1_Line06_I11, or through reflection over the class's static properties.
        /// </summary>
        public static DataRefElement B738_fmc1_Line06_I11 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[11]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I12 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[12]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I13 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[13]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I14 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[14]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I15 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[15]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I16 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[16]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I17 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[17]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I18 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[18]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I19 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[19]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I20 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[20]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I21 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[21]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I22 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[22]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_I23 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_I[23]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// Line06_L, indices 0 to 23, is the last full 24-entry run in the block. Groups within a
        /// line appear in alphabetical order of their letters: G, I, L and then LX for Line06, and
        /// M, S and X for Line05. Keeping that order places any new group where a reader would look
        /// for it.
        /// </summary>
        public static DataRefElement B738_fmc1_Line06_L0 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[0]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L1 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[1]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L2 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[2]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L3 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[3]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L4 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[4]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L5 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[5]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L6 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[6]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L7 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[7]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L8 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[8]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L9 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[9]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L10 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[10]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// Example: B738_fmc1_Line06_L11 returns an element whose DataRef is
        /// "laminar/B738/fmc1/Line06_L[11]", with Units "float", Description "FMC Char" and
        /// Frequency equal to DefaultFrequency at the time of the call. Reading it twice gives two
        /// such elements with equal field values but separate identities.
        /// </summary>
        public static DataRefElement B738_fmc1_Line06_L11 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[11]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L12 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[12]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L13 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[13]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L14 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[14]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L15 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[15]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L16 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[16]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L17 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[17]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L18 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[18]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L19 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[19]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L20 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[20]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L21 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[21]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L22 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[22]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        public static DataRefElement B738_fmc1_Line06_L23 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_L[23]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
        /// <summary>
        /// The LX group appears here with index 0 only, and it closes the block. Its name keeps the
        /// two letters LX together, so B738_fmc1_Line06_LX0 must not be confused with an L entry.
        /// B738_fmc1_Line06_L0 maps to Line06_L[0], while this one maps to Line06_LX[0]. Both names
        /// end in 0, but they refer to different path strings.
        /// </summary>
        public static DataRefElement B738_fmc1_Line06_LX0 => new DataRefElement { DataRef = "laminar/B738/fmc1/Line06_LX[0]", Units = "float", Description= "FMC Char", Frequency = DefaultFrequency };
    }
}
