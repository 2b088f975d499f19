/*
 * Builds descriptors for laminar/B738 datarefs through static read-only properties, each returning
 * a new object that holds one dataref path and its update frequency. The numeric entries use
 * DataRefElement and fill in Units and Description. The text entries use StringDataRefElement with
 * a StringLenght of 24 and set no units. Every getter reads the shared static DefaultFrequency
 * when it runs, so that one field sets the frequency of every descriptor built afterwards. No
 * getter calls another or depends on call order, so callers read whichever property names the
 * dataref they need.
 */
using System;

namespace XPGartevoConnector
{
    public sealed partial class ZiboDataRefs
    {
        /// <summary>
        /// Instance field holding a fixed timestamp that pairs with revBuild. Every property in
        /// this part is static, so none of these getters reads it, and it can be reached only
        /// through a ZiboDataRefs object.
        /// </summary>
        private System.DateTime revDate = new System.DateTime(2017, 11, 17, 19, 33, 45);
        /// <summary>
        /// Build number stored beside revDate as per-instance state; nothing in this part reads or
        /// changes it.
        /// </summary>
        private int revBuild = 1110;

        /// <summary>
        /// Static and not readonly, so assigning it at runtime changes Frequency for every
        /// descriptor built after the assignment. Descriptors returned earlier were initialised
        /// with the old value, because each getter reads this field only at the moment it
        /// constructs its object. All 61 getters in this part use it, and with no assignment each
        /// one gets 5.
        /// </summary>
        private static int DefaultFrequency = 5;

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[6]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I6
        {
            // Builds a new DataRefElement on every read, so two reads give two separate objects
            // and object.ReferenceEquals on them is false. Changing Frequency on a returned
            // element does not affect what the next read returns.
            get
            {
                // The bracketed [6] is part of the path string itself, while the property name
                // drops the brackets. B738_fmc1_Line_entry_I6 therefore maps to the path ending
                // Line_entry_I[6], and a lookup by name and a lookup by path spell the same index
                // differently.
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[6]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[7]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I7
        {
            get
            {
                // Differs from the I6 entry only in the index inside the path. Units stays "float"
                // and Description stays "FMC Char" across the whole I6 to I23 run, so Description
                // cannot tell these entries apart and only DataRef can.
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[7]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[8]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I8
        {
            get
            {
                // Trace of one read: the getter runs, reads DefaultFrequency (5 unless
                // reassigned), and returns an element with DataRef
                // laminar/B738/fmc1/Line_entry_I[8] and Frequency 5. If DefaultFrequency had been
                // set to 10 before the read, the same element would carry Frequency 10.
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[8]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[9]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I9
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[9]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[10]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I10
        {
            get
            {
                // The bracketed index gets a second digit from here on, with no zero padding: the
                // path ends Line_entry_I[10] and the property is I10. Sorting the property names
                // as text would therefore put I10 before I6, because '1' orders before '6'.
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[10]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[11]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I11
        {
            get
            {
                // Units is only a string label stored in the descriptor; the getter sets fields
                // and converts no value itself.
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[11]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[12]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I12
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[12]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[13]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I13
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[13]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[14]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I14
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[14]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[15]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I15
        {
            get
            {
                // Each index is its own property rather than an element of a collection. Code that
                // needs several indices must read each property by name, or reach them through
                // reflection on the static properties.
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[15]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[16]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I16
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[16]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[17]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I17
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[17]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[18]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I18
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[18]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[19]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I19
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[19]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[20]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I20
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[20]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[21]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I21
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[21]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[22]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I22
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[22]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I[23]
        /// </summary>
        public static DataRefElement B738_fmc1_Line_entry_I23
        {
            get
            {
                // Last entry of the numeric run: indices 6 through 23 give 18 consecutive
                // DataRefElement properties in this part, all with identical Units, Description
                // and frequency source.
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I[23]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line00_L
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line00_L
        {
            get
            {
                // First text descriptor. StringDataRefElement is initialised here with only
                // DataRef, Frequency and StringLenght, so Units and Description are left at
                // whatever the type's defaults are.
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_L",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line00_S
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line00_S
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line00_I
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line00_I
        {
            // Line00 has three text entries (L, S, I), Line01 through Line05 have six each, and
            // Line06 has seven. The suffix sets are not uniform, so any loop over suffixes needs
            // each line's own list.
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_I",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line01_L
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line01_L
        {
            get
            {
                // For every text entry in this part, the property name is the path with "laminar/"
                // dropped and slashes turned into underscores. Worked through:
                // laminar/B738/fmc1/Line01_L becomes B738/fmc1/Line01_L and then
                // B738_fmc1_Line01_L. A renamed path therefore needs its property renamed to keep
                // the pattern.
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line01_M
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line01_M
        {
            get
            {
                // Every text descriptor here repeats the literal 24 for StringLenght instead of
                // sharing a field the way Frequency does. Changing the length of one line leaves
                // the others at 24, so each literal has to be edited on its own.
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_M",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line01_G
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line01_G
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line01_S
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line01_S
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_S",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line01_I
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line01_I
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line01_X
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line01_X
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_X",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line02_L
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line02_L
        {
            get
            {
                // Line02 repeats Line01's six suffixes in the same order (L, M, G, S, I, X). Each
                // path changes only in the line number, which is zero-padded to two digits
                // (Line02, not Line2).
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line02_L",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line02_M
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line02_M
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line02_M",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line02_G
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line02_G
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line02_G",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line02_S
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line02_S
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line02_S",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line02_I
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line02_I
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line02_I",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line02_X
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line02_X
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line02_X",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line03_L
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line03_L
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line03_L",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line03_I
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line03_I
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line03_I",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line03_M
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line03_M
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line03_M",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line03_G
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line03_G
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line03_G",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line03_S
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line03_S
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line03_S",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line03_X
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line03_X
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line03_X",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line04_L
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line04_L
        {
            get
            {
                // Line04 starts the order L, S, I, M, G, X, which Line05 repeats. The same six
                // suffixes appear as in Line01 to Line03, only arranged differently.
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line04_L",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line04_S
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line04_S
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line04_S",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line04_I
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line04_I
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line04_I",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line04_M
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line04_M
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line04_M",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line04_G
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line04_G
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line04_G",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line04_X
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line04_X
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line04_X",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line05_L
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line05_L
        {
            get
            {
                // Line05 is the last line with the six-suffix set; Line06 below adds one more.
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line05_L",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line05_S
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line05_S
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line05_S",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line05_I
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line05_I
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line05_I",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line05_M
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line05_M
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line05_M",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line05_G
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line05_G
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line05_G",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line05_X
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line05_X
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line05_X",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line06_L
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line06_L
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line06_L",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line06_X
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line06_X
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line06_X",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line06_LX
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line06_LX
        {
            get
            {
                // LX appears only for Line06, as its seventh suffix. It is built exactly like the
                // other text descriptors, with the same length and frequency source.
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line06_LX",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line06_S
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line06_S
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line06_S",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line06_I
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line06_I
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line06_I",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line06_M
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line06_M
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line06_M",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line06_G
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line06_G
        {
            get
            {
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line06_G",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line_entry
        {
            get
            {
                // Whole-string descriptor for laminar/B738/fmc1/Line_entry, with the same length
                // and frequency source as the numbered lines. It is a separate path from
                // Line_entry_I below.
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_fmc1_Line_entry_I
        /// </summary>
        public static StringDataRefElement B738_fmc1_Line_entry_I
        {
            get
            {
                // Same base path as the I6 to I23 numeric entries but with no bracketed index.
                // Here Line_entry_I is read as one string of length 24 through
                // StringDataRefElement, while each Line_entry_I[n] property reads a single element
                // as a float through DataRefElement.
                return new StringDataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line_entry_I",
                    Frequency = DefaultFrequency,
                    StringLenght = 24
                };
            }
        }

        /// <summary>
        /// REF B738_FMC1_ExecLight
        /// </summary>
        public static DataRefElement B738_FMC1_ExecLight
        {
            get
            {
                // This path lies outside the fmc1 group, at
                // laminar/B738/indicators/fms_exec_light_pilot, so unlike the text entries its
                // property name cannot be derived from the path. Units is "bool", yet it uses
                // DataRefElement like the float entries, with Description "Light ON/OFF".
                return new DataRefElement
                {
                    DataRef = "laminar/B738/indicators/fms_exec_light_pilot",
                    Units = "bool",
                    Description = "Light ON/OFF",
                    Frequency = DefaultFrequency
                };
            }
        }
    }
}
