/*
 * Builds descriptor objects: each static property returns a newly created DataRefElement whose
 * DataRef holds a path string ending in a bracketed index. Units, Description and Frequency are
 * the same for every entry, so the path text is the only thing that tells two entries apart. The
 * properties keep no state of their own; the only outside value a getter reads is
 * DefaultFrequency, another member of this partial class. This file has 126 properties in six
 * groups: Line04_SI indexes 13 to 23; Line04_X, Line05_G, Line05_I and Line05_L indexes 0 to 23;
 * and Line05_M indexes 0 to 18. No getter depends on another having been read first, so they can
 * be read in any order and any number of times.
 */
namespace XPGartevoConnector {
    public sealed partial class ZiboDataRefs {
        /// <summary>
        /// First of the eleven Line04_SI entries in this file, which cover indexes 13 to 23. The
        /// property name comes from the path by one fixed rule, for example
        /// "laminar/B738/fmc1/Line04_SI[13]": drop the leading segment to get
        /// "B738/fmc1/Line04_SI[13]", turn slashes into underscores to get
        /// "B738_fmc1_Line04_SI[13]", then remove the brackets to get B738_fmc1_Line04_SI13. Every
        /// property below follows the same rule.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_SI13 {
            // The getter has no backing field, so each read runs the whole body again and returns
            // a different object. A caller that needs one stable instance should keep the returned
            // reference instead of reading the property again and expecting the same object.
            get {
                // Created with the parameterless constructor and then filled in by the assignments
                // below. The object is complete only when the getter returns, and no other code
                // can reach it before that.
                var element = new DataRefElement();
                // This string is the field that distinguishes the entry. Index 13 appears in
                // square brackets here and without brackets at the end of the property name.
                // Editing one of them without the other breaks that match.
                element.DataRef = "laminar/B738/fmc1/Line04_SI[13]";
                // Every entry in this file gets this same Units text, so code that branches on
                // Units takes the same branch for every element built here.
                element.Units = "float";
                // All 126 entries carry this identical Description, so a lookup keyed on
                // Description would return 126 matches from this file alone and could not single
                // out one entry.
                element.Description = "FMC Char";
                // DefaultFrequency is read every time the getter runs rather than captured once,
                // so each new element takes whatever DefaultFrequency gives at the moment of that
                // read.
                element.Frequency = DefaultFrequency;

                // Ownership of the new element passes to the caller. Because the next read builds
                // a fresh object, changes the caller makes to this one do not show up in later
                // reads of the property.
                return element;
            }
        }

        /// <summary>
        /// Index 14 of the Line04_SI path; the trailing 14 in the name is the value in the
        /// brackets.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_SI14 {
            get {
                var element = new DataRefElement();
                // Only the bracketed number changes from the entry above (13 to 14); the prefix
                // "laminar/B738/fmc1/Line04_SI" is the same.
                element.DataRef = "laminar/B738/fmc1/Line04_SI[14]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 15 of Line04_SI, built the same way as index 13, with a new element on each read.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_SI15 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_SI[15]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 16 of Line04_SI; the name suffix 16 and the bracket value [16] must stay equal.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_SI16 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_SI[16]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 17 of Line04_SI. The other three assignments are identical to the neighbouring
        /// entries, so only the path differs.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_SI17 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_SI[17]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 18 of Line04_SI; reading it twice gives two separate elements with equal field
        /// values.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_SI18 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_SI[18]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 19 of Line04_SI; a two-digit index keeps both digits inside the brackets, giving
        /// "[19]".
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_SI19 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_SI[19]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 20 of Line04_SI, the tenth of the eleven entries counted from 13.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_SI20 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_SI[20]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 21 of Line04_SI; name suffix 21 matches bracket value [21].
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_SI21 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_SI[21]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 22 of Line04_SI, built on each read like the others.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_SI22 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_SI[22]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 23 of Line04_SI, the highest Line04_SI index in this file. From 13 through 23
        /// inclusive that is 23 − 13 + 1 = 11 properties.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_SI23 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_SI[23]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// First Line04_X entry. The Line04_X group runs from index 0 to 23, which is 24
        /// properties, whereas Line04_SI here starts at 13. The body is otherwise identical: only
        /// the segment after "Line04_" changes, from "SI" to "X".
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X0 {
            get {
                var element = new DataRefElement();
                // With index 0 the path ends in "[0]" and the property name ends in X0; there is
                // no zero padding, so index 0 is written as "0" and not "00".
                element.DataRef = "laminar/B738/fmc1/Line04_X[0]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 1 of Line04_X; the name ends in X1 and the path in "[1]".
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X1 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[1]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 2 of Line04_X, following the same name-to-path rule.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X2 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[2]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 3 of Line04_X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X3 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[3]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 4 of Line04_X; like the others, a fresh element on every read.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X4 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[4]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 5 of Line04_X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X5 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[5]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 6 of Line04_X; the bracket value [6] is the only text that differs from index 5.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X6 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[6]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 7 of Line04_X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X7 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[7]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 8 of Line04_X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X8 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[8]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 9 of Line04_X, the last single-digit index in this group.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X9 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[9]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 10 of Line04_X; the name grows by one character here (X10) because the index has
        /// two digits, and the path likewise becomes "[10]".
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X10 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[10]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 11 of Line04_X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X11 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[11]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 12 of Line04_X; its position in the group is the thirteenth, counting from index
        /// 0.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X12 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[12]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 13 of Line04_X. This has the same number as B738_fmc1_Line04_SI13 but a different
        /// path segment ("X" instead of "SI"), so the two elements stay distinct.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X13 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[13]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 14 of Line04_X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X14 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[14]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 15 of Line04_X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X15 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[15]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 16 of Line04_X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X16 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[16]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 17 of Line04_X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X17 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[17]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 18 of Line04_X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X18 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[18]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 19 of Line04_X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X19 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[19]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 20 of Line04_X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X20 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[20]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 21 of Line04_X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X21 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[21]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 22 of Line04_X.
        /// </summary>
        public static DataRefElement B738_fmc1_Line04_X22 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[22]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        public static DataRefElement B738_fmc1_Line04_X23 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line04_X[23]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// First Line05_G entry; the row segment changes from "Line04" to "Line05". Like Line04_X,
        /// the Line05_G group covers indexes 0 to 23, which is 24 properties.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G0 {
            get {
                var element = new DataRefElement();
                // The path now starts with "Line05_G". Under the name rule this gives
                // B738_fmc1_Line05_G0, so Line04 and Line05 entries with the same letter and index
                // cannot share a name.
                element.DataRef = "laminar/B738/fmc1/Line05_G[0]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 1 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G1 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[1]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 2 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G2 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[2]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 3 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G3 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[3]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 4 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G4 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[4]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 5 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G5 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[5]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 6 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G6 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[6]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 7 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G7 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[7]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 8 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G8 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[8]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 9 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G9 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[9]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 10 of Line05_G; the first two-digit index in this group, giving "[10]" in the
        /// path.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G10 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[10]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 11 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G11 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[11]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 12 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G12 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[12]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 13 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G13 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[13]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 14 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G14 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[14]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 15 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G15 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[15]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 16 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G16 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[16]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 17 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G17 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[17]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 18 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G18 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[18]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 19 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G19 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[19]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 20 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G20 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[20]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 21 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G21 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[21]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 22 of Line05_G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G22 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[22]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 23 of Line05_G, ending this group's 24 entries.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_G23 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_G[23]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// First Line05_I entry. The Line05_I group again spans indexes 0 to 23 and differs from
        /// Line05_G only in the letter after "Line05_".
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I0 {
            get {
                var element = new DataRefElement();
                // Path "laminar/B738/fmc1/Line05_I[0]" maps to the name B738_fmc1_Line05_I0 by the
                // same rule used throughout.
                element.DataRef = "laminar/B738/fmc1/Line05_I[0]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 1 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I1 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[1]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 2 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I2 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[2]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 3 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I3 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[3]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 4 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I4 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[4]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 5 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I5 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[5]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 6 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I6 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[6]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 7 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I7 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[7]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 8 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I8 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[8]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 9 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I9 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[9]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 10 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I10 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[10]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 11 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I11 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[11]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 12 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I12 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[12]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 13 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I13 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[13]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 14 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I14 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[14]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 15 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I15 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[15]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 16 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I16 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[16]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 17 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I17 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[17]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 18 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I18 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[18]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 19 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I19 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[19]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 20 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I20 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[20]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 21 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I21 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[21]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 22 of Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I22 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[22]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 23 of Line05_I, the last of its 24 entries.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_I23 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_I[23]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// First Line05_L entry. The group covers indexes 0 to 23 with the same four assignments,
        /// so only the path letter "L" sets it apart from Line05_G and Line05_I.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L0 {
            get {
                var element = new DataRefElement();
                // The bracketed 0 here and the trailing 0 of the property name must agree, as in
                // every other entry.
                element.DataRef = "laminar/B738/fmc1/Line05_L[0]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 1 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L1 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[1]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 2 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L2 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[2]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 3 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L3 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[3]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 4 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L4 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[4]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 5 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L5 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[5]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 6 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L6 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[6]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 7 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L7 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[7]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 8 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L8 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[8]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 9 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L9 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[9]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 10 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L10 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[10]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 11 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L11 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[11]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 12 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L12 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[12]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 13 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L13 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[13]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 14 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L14 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[14]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 15 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L15 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[15]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 16 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L16 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[16]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 17 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L17 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[17]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 18 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L18 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[18]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 19 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L19 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[19]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 20 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L20 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[20]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 21 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L21 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[21]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 22 of Line05_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L22 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[22]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 23 of Line05_L, closing this group at 24 entries.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_L23 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_L[23]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// First Line05_M entry. In this file the Line05_M group runs from index 0 to 18, which is
        /// 19 properties rather than 24. Each one is still built exactly like the others.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M0 {
            get {
                var element = new DataRefElement();
                // Path "laminar/B738/fmc1/Line05_M[0]" gives the name B738_fmc1_Line05_M0.
                element.DataRef = "laminar/B738/fmc1/Line05_M[0]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 1 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M1 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[1]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 2 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M2 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[2]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 3 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M3 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[3]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 4 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M4 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[4]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 5 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M5 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[5]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 6 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M6 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[6]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 7 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M7 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[7]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 8 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M8 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[8]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 9 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M9 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[9]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 10 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M10 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[10]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 11 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M11 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[11]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 12 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M12 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[12]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 13 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M13 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[13]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 14 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M14 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[14]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 15 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M15 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[15]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 16 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M16 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[16]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 17 of Line05_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M17 {
            get {
                var element = new DataRefElement();
                element.DataRef = "laminar/B738/fmc1/Line05_M[17]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                return element;
            }
        }

        /// <summary>
        /// Index 18 of Line05_M, the last property in this file. Counting every group gives 11 + 24
        /// + 24 + 24 + 24 + 19 = 126 properties.
        /// </summary>
        public static DataRefElement B738_fmc1_Line05_M18 {
            get {
                var element = new DataRefElement();
                // Like every path in the file, this one is a fixed literal with no string
                // building, so the bracketed 18 is exactly the text the element carries.
                element.DataRef = "laminar/B738/fmc1/Line05_M[18]";
                element.Units = "float";
                element.Description = "FMC Char";
                element.Frequency = DefaultFrequency;

                // A new element each time, so the caller is free to change this one without
                // affecting any other read of B738_fmc1_Line05_M18.
                return element;
            }
        }
    }
}
