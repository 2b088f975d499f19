namespace XPGartevoConnector
{
    public sealed partial class ZiboDataRefs
    {
        /// <summary>
        /// Exposes static, read-only entries that each name one indexed element of an array dataref
        /// under laminar/B738/fmc1/, together with a float unit, a description and the shared
        /// DefaultFrequency. Nothing is stored: each getter builds and returns a new DataRefElement
        /// on every read. The entries come in blocks by array name, with indices rising. Line00_M
        /// runs from 7 to 23. Line00_S, Line01_G, Line01_I and Line01_L run from 0 to 23, and
        /// Line01_LX runs from 0 to 12. In every entry the number at the end of the property name
        /// equals the bracketed index in its path, and edits must keep that pairing.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M7 //FMC Char
        {
            get
            {
                // The element is created on each read and not cached, so changing Frequency or any
                // other member on the returned value affects only that value and not the next read
                // of this property.
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[7]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// The name maps to the path as follows: the "laminar/" prefix is added, the underscores
        /// after B738 and fmc1 become slashes, and the trailing 8 becomes the index [8].
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M8 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[8]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [9]. The path string alone identifies the dataref, so changing the bracketed
        /// number points this property at a different element of Line00_M.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M9 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[9]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [10]. Two-digit indices sit inside the brackets without padding, whereas the line
        /// part of the name is zero-padded to two digits (00, 01).
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M10 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[10]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [11]. Because the element is built fresh on each read, two reads return separate
        /// elements with equal contents.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M11 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[11]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [12]. Only the bracketed index and the name suffix differ from M11; every other
        /// initializer value is the same across the Line00_M block.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M12 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[12]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [13]. Frequency comes from DefaultFrequency rather than a literal, so one setting
        /// governs this entry and all of its neighbours in the file.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M13 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[13]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [14]. When copying an entry to add another index, change the name suffix and the
        /// bracket together so that they stay aligned.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M14 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[14]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [15]. Units is the literal "float" here, as in every entry of this file, so all of
        /// these elements declare the same unit.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M15 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[15]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [16]. A suffix that does not match the bracket still compiles, but the name and
        /// the path would then disagree, so check both when editing.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M16 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[16]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [17]. The getter has no side effects beyond allocating and filling the element it
        /// returns.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M17 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[17]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [18] of Line00_M. The entries follow strict ascending order, so this one sits
        /// between M17 and M19.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M18 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[18]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [19]. As a static property it is reached through the type name, with no
        /// ZiboDataRefs instance needed.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M19 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[19]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [20]. The property name drops the "laminar" prefix and the brackets, so the suffix
        /// 20 in the name corresponds to [20] in the path.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M20 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[20]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [21]. A caller that needs its own rate can set Frequency on the returned element
        /// without affecting the shared default.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M21 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[21]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [22]. This is the second-to-last Line00_M entry in this block, and its path and
        /// name are paired exactly like M7's.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M22 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[22]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [23] is the highest Line00_M index shown. The next property switches to the
        /// Line00_S array and starts again from index 0.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M23 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_M[23]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// This begins the Line00_S block, which covers indices 0 to 23. The array name changes
        /// from M to S in both the property name and the path, while the Line00 prefix stays the
        /// same.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S0 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[0]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [1] of Line00_S. It is built the same way as S0, with only the suffix and the
        /// bracketed number incremented.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S1 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[1]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [2]. The suffix 2 in B738_fmc1_Line00_S2 becomes [2] after "Line00_S" in the path
        /// string.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S2 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[2]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [3]. A new element is returned on each read, so keeping the result avoids
        /// rebuilding it if a caller reads the same entry repeatedly.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S3 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[3]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [4]. It shares the Units, Description and DefaultFrequency values used by every
        /// other entry in this file.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S4 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[4]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [5]. Only the array letter separates this entry from the M entries of the same
        /// line, so mixing up S and M points at a different array.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S5 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[5]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [6]. Unlike Line00_M, whose entries here start at 7, the Line00_S indices in this
        /// block start from 0 and run continuously.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S6 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[6]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [7]. This is the same index as B738_fmc1_Line00_M7 but in a different array, so
        /// the two paths differ only in the letter before the bracket.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S7 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[7]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [8]. The bracketed index is zero-based, so this is the ninth element of Line00_S.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S8 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[8]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [9], the last single-digit index in this block; from S10 onward both the suffix
        /// and the bracket use two digits.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S9 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[9]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [10]. The name suffix and the bracket carry the same two-digit number, with no
        /// separator between S and 10 in the name.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S10 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[10]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [11]. No validation runs in the getter, so the path string reaches the caller
        /// exactly as written here.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S11 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[11]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [12]. This is the midpoint of the 24 Line00_S entries at indices 0 to 23.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S12 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[12]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [13]. Each read yields an independent element, so callers cannot change this
        /// entry's defaults through a returned value.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S13 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[13]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [14]. The getter has no parameters, so a separate property exists for each index
        /// rather than one indexed accessor.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S14 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[14]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [15]. Adjusting Frequency for just this entry would mean replacing
        /// DefaultFrequency with another value in this initializer alone.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S15 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[15]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [16]. The entry is otherwise identical to S15, and the incremented suffix and
        /// bracket keep the one-to-one pairing.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S16 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[16]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [17]. The path for this entry is exactly "laminar/B738/fmc1/" followed by
        /// "Line00_S[17]".
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S17 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[17]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [18]. It follows the same ordering as the M block, so S entries appear in
        /// ascending index order without gaps.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S18 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[18]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [19]. It is a static read-only property, so assignment to it is not possible and
        /// the only way to get a value is to read it.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S19 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[19]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [20]. Reading it twice produces two separate DataRefElement values holding the
        /// same path, unit, description and frequency.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S20 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[20]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [21]. Copy-paste edits are the main risk in this block, because the suffix and the
        /// bracket must both read 21.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S21 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[21]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [22]. This is the second-to-last Line00_S entry; its path differs from S21 and S23
        /// only in the bracket.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_S22 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[22]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        public static DataRefElement B738_fmc1_Line00_S23 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line00_S[23]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// This begins the Line01_G block, indices 0 to 23. The line part changes from Line00 to
        /// Line01 in both the name and the path, and the array letter becomes G.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G0 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[0]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [1] of Line01_G. As a worked mapping, B738_fmc1_Line01_G1 gives
        /// "laminar/B738/fmc1/Line01_G[1]".
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G1 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[1]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [2]. It is built with the same unit, description and default frequency as the
        /// Line00 entries above.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G2 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[2]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [3]. A fresh element is created per read, which lets callers change the returned
        /// value freely.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G3 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[3]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [4]. The G block keeps the same 0-to-23 span as the S block, giving 24 consecutive
        /// entries.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G4 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[4]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [5]. The name suffix 5 and the bracket [5] must match; nothing in the code
        /// cross-checks them.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G5 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[5]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [6]. Line01 in the name is zero-padded the same way as in the path, so the literal
        /// text "Line01" appears in both.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G6 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[6]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [7]. The getter body performs only object creation and member assignment, with no
        /// branching or lookups.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G7 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[7]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [8]. Since the index is zero-based, this is the ninth element of the Line01_G
        /// array.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G8 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[8]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [9] is the last single-digit index in this block; the next entry moves to the
        /// two-digit suffix 10.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G9 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[9]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [10]. Two-digit indices keep the same bracket format, as in "Line01_G[10]".
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G10 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[10]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [11]. Frequency is taken from DefaultFrequency, as in every entry here, so no
        /// entry in the file carries its own rate.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G11 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[11]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [12], the midpoint of the 24 Line01_G entries.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G12 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[12]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [13]. Only the bracketed index sets this entry apart from its neighbours in the G
        /// block.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G13 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[13]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [14]. Renaming this property without changing the path would leave callers reading
        /// the same element under a different name.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G14 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[14]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [15]. The Units value "float" tells whatever reads this element which value type
        /// it declares.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G15 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[15]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [16]. The entry is independent of G15 and G17; no entry reads or derives anything
        /// from another.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G16 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[16]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [17]. The path is the concatenated literal "laminar/B738/fmc1/Line01_G[17]", with
        /// no formatting done at run time.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G17 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[17]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [18]. Like every getter here it allocates on each read, so heavy repeated reads
        /// create many short-lived objects.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G18 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[18]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [19]. Its order in the file has no effect at run time, but keeping ascending order
        /// makes gaps and duplicates easy to spot.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G19 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[19]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [20]. The entry is built the same way as the other G entries, with only the suffix
        /// and bracket set to 20.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G20 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[20]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [21]. Mapping the name to the path adds "laminar/", turns two underscores into
        /// slashes and moves 21 into brackets.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G21 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[21]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [22]. This is the second-to-last Line01_G entry in this file.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_G22 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[22]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        public static DataRefElement B738_fmc1_Line01_G23 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_G[23]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        public static DataRefElement B738_fmc1_Line01_I0 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[0]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [1] of Line01_I. The entry is the same as I0 apart from the incremented suffix and
        /// bracket.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I1 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[1]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [2]. A new element is produced on each read, so a caller's changes never carry
        /// over to later reads.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I2 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[2]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [3]. The unit, description and frequency source are shared with every other entry
        /// in this file.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I3 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[3]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        public static DataRefElement B738_fmc1_Line01_I4 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[4]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        public static DataRefElement B738_fmc1_Line01_I5 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[5]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [6]. The getter is static and parameterless, so it can be used as a method group
        /// or read directly through the type.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I6 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[6]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [7]. This is the eighth element of Line01_I, counting from index 0.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I7 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[7]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [8]. Each DataRefElement returned here is fully initialised by the object
        /// initializer before the getter returns it.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I8 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[8]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        public static DataRefElement B738_fmc1_Line01_I9 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[9]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [10]. The suffix 10 in the name corresponds exactly to [10] in the path.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I10 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[10]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [11]. Keeping Frequency on DefaultFrequency means a change to that one member
        /// affects every entry here together.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I11 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[11]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [12], the midpoint of the 24 Line01_I entries.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I12 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[12]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [13]. Two reads return equal but separate elements, because nothing is cached.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I13 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[13]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [14]. If the path and name were allowed to differ, lookups by property name would
        /// return an unexpected element.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I14 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[14]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [15]. The Units literal is "float", as for all of this file's entries.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I15 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[15]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [16]. The entry does not depend on any other property, so it can be reordered or
        /// removed without affecting its neighbours.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I16 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[16]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [17]. The path is a compile-time string literal, so no string building runs when
        /// the getter is called.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I17 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[17]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [18]. Its layout repeats I17's, with 18 in both the name suffix and the brackets.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I18 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[18]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [19]. The Line01_I entries have no gap between 0 and 23 in this block.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I19 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[19]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [20]. Reading the property costs one allocation and a few assignments.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I20 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[20]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [21]. The suffix and the bracket agree, which is the single rule this entry must
        /// keep.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I21 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[21]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [22]. This is the second-to-last Line01_I entry.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_I22 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[22]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        public static DataRefElement B738_fmc1_Line01_I23 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_I[23]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// This begins the Line01_L block, indices 0 to 23. The array name is the single letter L;
        /// the later LX block shares this prefix, so the exact name before the bracket matters.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L0 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[0]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [1] of Line01_L. B738_fmc1_Line01_L1 maps to "laminar/B738/fmc1/Line01_L[1]".
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L1 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[1]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [2]. A new DataRefElement is built on each read, as with every getter here.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L2 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[2]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [3]. Its unit, description and frequency source match those of all the other
        /// entries.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L3 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[3]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [4]. A misplaced X would turn this into an LX path, a different array, while the
        /// code would still compile.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L4 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[4]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [5]. Only the number in the suffix and the bracket changes from L4.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L5 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[5]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [6]. The zero-based index makes this the seventh element of Line01_L.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L6 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[6]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [7]. The getter returns immediately after building the element and has no other
        /// effects.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L7 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[7]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [8]. Each property stands alone, with no table or loop generating the entries.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L8 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[8]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [9], the last single-digit L index; L10 follows.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L9 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[9]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [10]. The two-digit suffix 10 appears as [10] in the path with no padding.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L10 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[10]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [11]. Like the others, it takes its rate from the shared DefaultFrequency.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L11 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[11]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [12], the midpoint of the 24 Line01_L entries.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L12 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[12]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [13]. Equal contents on each read, but a separate element each time.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L13 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[13]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [14]. Editing the bracket without the name, or the reverse, breaks the pairing of
        /// suffix and index.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L14 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[14]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [15]. Units stays "float", the same declared unit as every entry in the file.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L15 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[15]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [16]. The entry is self-contained, with nothing shared beyond the DefaultFrequency
        /// value it reads.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L16 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[16]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [17]. The path is a fixed literal assembled at compile time.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L17 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[17]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [18]. It has the same shape as L17, with 18 in the suffix and the brackets.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L18 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[18]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [19]. Ascending order continues without gaps through this block.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L19 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[19]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [20]. Each read allocates one new element.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L20 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[20]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [21]. The suffix and the bracket both read 21.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L21 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[21]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [22]. This is the second-to-last Line01_L entry.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L22 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[22]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [23] closes Line01_L at 24 entries. The next property moves to the LX array, which
        /// starts again at index 0.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_L23 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_L[23]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// This begins the Line01_LX block, which here runs from index 0 to 12. The name part LX is
        /// two letters, so the suffix digits follow it directly: B738_fmc1_Line01_LX0 maps to
        /// "Line01_LX[0]".
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX0 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_LX[0]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [1] of Line01_LX. This is not the L array; the two paths differ by the X before
        /// the bracket.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX1 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_LX[1]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [2]. A fresh element is built per read, with the same unit, description and
        /// frequency source as above.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX2 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_LX[2]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [3]. The suffix and bracket carry the same number.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX3 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_LX[3]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [4]. Reading a name quickly, LX4 and L4 look alike, but their paths name different
        /// arrays.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX4 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_LX[4]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [5]. Only the index changes from LX4.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX5 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_LX[5]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [6]. This is the seventh element of Line01_LX, counting from 0.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX6 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_LX[6]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [7]. The getter does nothing but create and fill the returned element.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX7 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_LX[7]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [8]. Frequency again comes from DefaultFrequency.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX8 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_LX[8]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [9], the last single-digit LX entry.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX9 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_LX[9]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [10]. The two-digit suffix maps to [10] without padding.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX10 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_LX[10]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [11]. The entry is independent of LX10 and LX12.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX11 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_LX[11]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
        /// <summary>
        /// Index [12] is the highest LX index and the last entry in this file, giving 13 LX entries
        /// covering indices 0 to 12.
        /// </summary>
        public static DataRefElement B738_fmc1_Line01_LX12 //FMC Char
        {
            get
            {
                return new DataRefElement
                {
                    DataRef = "laminar/B738/fmc1/Line01_LX[12]",
                    Units = "float",
                    Description = "FMC Char",
                    Frequency = DefaultFrequency
                };
            }
        }
    }
}
