/*
 * Defines read-only static properties on ZiboDataRefs, each building and returning a new
 * DataRefElement that names one simulator dataref path with a units label, a short description and
 * the shared DefaultFrequency. Nothing is cached, so every read runs the getter again and yields a
 * separate object that a caller can change without touching later reads. The entries form runs
 * that differ only by a number in the path: cover positions, slat ratios, two groups of FMC light
 * flags, and the fmc1 Line00 arrays C, G, I, L and M. No property depends on another, so they can
 * be read in any order.
 */
using System;

namespace XPGartevoConnector
{
    public sealed partial class ZiboDataRefs
    {
        /// <summary>
        /// The cover_position run starts at index 2 and ends at index 10, nine properties in all.
        /// Each property name is the path with its first segment dropped, slashes turned into
        /// underscores and brackets removed, so laminar/B738/button_switch/cover_position[2]
        /// becomes B738_button_switch_cover_position2. The same rule holds for every entry here,
        /// which lets a name be checked against its path by eye.
        /// </summary>
        public static DataRefElement B738_button_switch_cover_position2 { get { return new DataRefElement() { DataRef = "laminar/B738/button_switch/cover_position[2]", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// Every entry builds its object with an object initializer, so DataRefElement needs a
        /// parameterless constructor and settable DataRef, Units, Description and Frequency
        /// members. Making any of those four read-only would stop every property here from
        /// compiling.
        /// </summary>
        public static DataRefElement B738_button_switch_cover_position3 { get { return new DataRefElement() { DataRef = "laminar/B738/button_switch/cover_position[3]", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// Because the getter uses new on every call, two reads of
        /// B738_button_switch_cover_position4 give two distinct objects with equal field values.
        /// Reference comparisons between reads are therefore false, and edits to one returned
        /// element do not carry over to the next read.
        /// </summary>
        public static DataRefElement B738_button_switch_cover_position4 { get { return new DataRefElement() { DataRef = "laminar/B738/button_switch/cover_position[4]", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_button_switch_cover_position5 { get { return new DataRefElement() { DataRef = "laminar/B738/button_switch/cover_position[5]", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// All nine cover entries share Units float and Description COVER, so the bracketed number
        /// inside DataRef is the only thing that tells them apart. A lookup keyed on Description
        /// alone would find nine candidates in this run.
        /// </summary>
        public static DataRefElement B738_button_switch_cover_position6 { get { return new DataRefElement() { DataRef = "laminar/B738/button_switch/cover_position[6]", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_button_switch_cover_position7 { get { return new DataRefElement() { DataRef = "laminar/B738/button_switch/cover_position[7]", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// The number in the name and the number in the brackets must be changed together. If
        /// B738_button_switch_cover_position8 were edited to read cover_position[9], two properties
        /// would request the same element while the name still promised index 8.
        /// </summary>
        public static DataRefElement B738_button_switch_cover_position8 { get { return new DataRefElement() { DataRef = "laminar/B738/button_switch/cover_position[8]", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_button_switch_cover_position9 { get { return new DataRefElement() { DataRef = "laminar/B738/button_switch/cover_position[9]", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// Index 10 is the last cover entry. Adding index 11 means a new property whose name suffix
        /// and bracketed index both read 11, following the same field values as its neighbours.
        /// </summary>
        public static DataRefElement B738_button_switch_cover_position10 { get { return new DataRefElement() { DataRef = "laminar/B738/button_switch/cover_position[10]", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// The two slat entries use a path under sim/flightmodel2 rather than laminar/B738. Their
        /// number sits inside the dataref name as slat1 and slat2, not in brackets, so the naming
        /// rule keeps the digit in place and drops only the leading sim segment.
        /// </summary>
        public static DataRefElement flightmodel2_controls_slat1_deploy_ratio { get { return new DataRefElement() { DataRef = "sim/flightmodel2/controls/slat1_deploy_ratio", Units = "float", Description = "slats", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// Both slat entries share Units float and Description slats. As with the covers, only the
        /// DataRef string separates them, here through the digit after slat.
        /// </summary>
        public static DataRefElement flightmodel2_controls_slat2_deploy_ratio { get { return new DataRefElement() { DataRef = "sim/flightmodel2/controls/slat2_deploy_ratio", Units = "float", Description = "slats", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// This starts the first of two groups of six FMC light flags. They are the only entries in
        /// this declaration whose Units read bool, and all twelve share the Description FMC Light.
        /// </summary>
        public static DataRefElement B738_fmc_fmc_dspy { get { return new DataRefElement() { DataRef = "laminar/B738/fmc/fmc_dspy", Units = "bool", Description = "FMC Light", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc_fmc_fail { get { return new DataRefElement() { DataRef = "laminar/B738/fmc/fmc_fail", Units = "bool", Description = "FMC Light", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// B738_fmc_fmc_message repeats fmc because the path has a segment named fmc followed by a
        /// dataref whose own name begins with fmc_. The naming rule copies both, so the doubled
        /// word is expected and not a typo to tidy away.
        /// </summary>
        public static DataRefElement B738_fmc_fmc_message { get { return new DataRefElement() { DataRef = "laminar/B738/fmc/fmc_message", Units = "bool", Description = "FMC Light", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// fmc_message_warn sits beside fmc_message in both groups. Since the two paths share a
        /// prefix, a search by prefix for fmc_message matches both properties in each group.
        /// </summary>
        public static DataRefElement B738_fmc_fmc_message_warn { get { return new DataRefElement() { DataRef = "laminar/B738/fmc/fmc_message_warn", Units = "bool", Description = "FMC Light", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// fmc_offset ends the run of five fmc-segment flags in the first group. The sixth flag
        /// that follows lives under a different path segment.
        /// </summary>
        public static DataRefElement B738_fmc_fmc_offset { get { return new DataRefElement() { DataRef = "laminar/B738/fmc/fmc_offset", Units = "bool", Description = "FMC Light", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// This flag belongs to the first group but its path lies under indicators rather than fmc,
        /// so its property name begins B738_indicators instead of B738_fmc. Its Units and
        /// Description still match the other five.
        /// </summary>
        public static DataRefElement B738_indicators_fmc_exec_lights { get { return new DataRefElement() { DataRef = "laminar/B738/indicators/fmc_exec_lights", Units = "bool", Description = "FMC Light", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// The second group lists the same flags in the same order as the first, each fmc path
        /// ending in 2: fmc_dspy2 pairs with fmc_dspy, fmc_fail2 with fmc_fail, and so on through
        /// fmc_offset2. Keeping the order matched makes the six pairs line up row by row.
        /// </summary>
        public static DataRefElement B738_fmc_fmc_dspy2 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc/fmc_dspy2", Units = "bool", Description = "FMC Light", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc_fmc_fail2 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc/fmc_fail2", Units = "bool", Description = "FMC Light", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// fmc_message2 pairs with fmc_message. The 2 is part of the dataref name, not a bracketed
        /// index, so it stays as a plain suffix in the property name.
        /// </summary>
        public static DataRefElement B738_fmc_fmc_message2 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc/fmc_message2", Units = "bool", Description = "FMC Light", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc_fmc_message_warn2 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc/fmc_message_warn2", Units = "bool", Description = "FMC Light", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// fmc_offset2 closes the five fmc-segment flags of the second group, mirroring fmc_offset
        /// in the first.
        /// </summary>
        public static DataRefElement B738_fmc_fmc_offset2 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc/fmc_offset2", Units = "bool", Description = "FMC Light", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// The second group's indicators entry ends in _fo rather than 2, so it pairs with
        /// fmc_exec_lights even though its suffix breaks the pattern of the other five in its
        /// group.
        /// </summary>
        public static DataRefElement B738_indicators_fmc_exec_lights_fo { get { return new DataRefElement() { DataRef = "laminar/B738/indicators/fmc_exec_lights_fo", Units = "bool", Description = "FMC Light", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// The Line00 C run under fmc1 begins here. It covers indexes 0 through 23, twenty-four
        /// properties, each with Units float and Description FMC Char. For example,
        /// B738_fmc1_Line00_C0 builds an element whose DataRef is laminar/B738/fmc1/Line00_C[0].
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_C0 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[0]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C1 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[1]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C2 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[2]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C3 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[3]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C4 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[4]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// The suffix on each name is the bracketed index with the brackets removed. Line00_C[5]
        /// becomes B738_fmc1_Line00_C5, so the two numbers can be compared at a glance when
        /// editing.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_C5 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[5]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C6 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[6]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C7 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[7]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C8 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[8]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// Reading B738_fmc1_Line00_C9 builds an element whose DataRef ends in Line00_C[9]. A
        /// second read builds another element with identical field values, not the same object.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_C9 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[9]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C10 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[10]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C11 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[11]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C12 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[12]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C13 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[13]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// From index 10 the suffix has two digits. The name still ends in the plain number, so C14
        /// maps to Line00_C[14], not to C1 followed by 4.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_C14 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[14]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C15 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[15]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C16 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[16]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C17 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[17]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C18 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[18]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C19 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[19]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C20 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[20]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C21 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[21]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_C22 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[22]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// C23 is the final index of the C run. The G run that follows restarts at 0, so each
        /// number is an index within its own letter's array, not a running count across the class.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_C23 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_C[23]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// The G run repeats the C run's shape exactly: 24 entries with indexes 0 to 23 and the
        /// same Units and Description. Only the letter after Line00_ changes, in both the property
        /// name and the path.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_G0 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[0]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G1 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[1]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G2 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[2]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G3 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[3]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G4 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[4]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G5 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[5]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G6 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[6]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G7 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[7]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G8 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[8]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G9 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[9]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G10 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[10]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G11 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[11]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G12 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[12]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G13 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[13]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G14 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[14]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G15 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[15]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G16 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[16]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G17 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[17]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G18 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[18]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G19 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[19]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G20 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[20]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G21 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[21]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_G22 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[22]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// G23 closes the G run at the same upper index as C. Both runs hold 24 elements, indexes 0
        /// to 23.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_G23 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_G[23]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I0 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[0]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I1 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[1]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I2 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[2]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I3 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[3]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I4 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[4]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I5 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[5]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I6 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[6]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I7 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[7]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I8 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[8]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I9 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[9]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I10 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[10]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// Removing the brackets from the last path segment gives the tail of the property name.
        /// Line00_I[11] becomes Line00_I11, which matches B738_fmc1_Line00_I11.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_I11 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[11]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I12 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[12]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I13 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[13]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I14 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[14]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I15 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[15]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I16 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[16]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I17 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[17]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I18 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[18]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I19 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[19]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I20 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[20]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I21 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[21]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I22 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[22]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_I23 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_I[23]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// The L run starts at index 0 and follows the same pattern: Units float, Description FMC
        /// Char, and a bracket index equal to the name suffix.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_L0 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[0]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L1 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[1]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L2 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[2]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L3 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[3]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L4 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[4]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L5 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[5]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L6 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[6]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L7 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[7]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L8 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[8]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L9 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[9]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L10 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[10]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L11 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[11]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// B738_fmc1_Line00_L12 requests Line00_L[12]. An entry copied from another run must have
        /// its letter changed in both places, or the name will say L while the path asks for
        /// another array.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_L12 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[12]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L13 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[13]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L14 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[14]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L15 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[15]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L16 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[16]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L17 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[17]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L18 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[18]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L19 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[19]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L20 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[20]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L21 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[21]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L22 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[22]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_L23 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_L[23]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_M0 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_M[0]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_M1 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_M[1]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_M2 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_M[2]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// B738_fmc1_Line00_M3 maps to Line00_M[3]. The same name-to-path rule holds as in the
        /// other Line00 runs.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M3 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_M[3]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_M4 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_M[4]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        public static DataRefElement B738_fmc1_Line00_M5 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_M[5]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
        /// <summary>
        /// M6 is the last property of this partial declaration of ZiboDataRefs. Any further M index
        /// would follow the same form, with suffix and bracket both reading 7.
        /// </summary>
        public static DataRefElement B738_fmc1_Line00_M6 { get { return new DataRefElement() { DataRef = "laminar/B738/fmc1/Line00_M[6]", Units = "float", Description = "FMC Char", Frequency = DefaultFrequency }; } }
    }
}
