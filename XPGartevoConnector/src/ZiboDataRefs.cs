/*
 * Catalogs simulator data paths as ready-made DataRefElement descriptors, with one static
 * read-only property per cockpit item: electrical and bleed gauges, autopilot mode-panel lights,
 * push buttons, toggle switches, dials and display values, EFIS selectors, audio selectors, mic
 * buttons and indicators, and a few annunciators and switches. Each getter builds a new object
 * from literal path, units and description text plus the shared DefaultFrequency, so no element is
 * cached and a caller can change one without affecting later reads. No lookup table is built here;
 * a consumer picks elements by property name and passes them on. Two instance properties report
 * the catalog's revision date and build number.
 */
using System;

namespace XPGartevoConnector
{
    /// <summary>
    /// Zibo 737 DataRef catalog.
    /// Each property returns a DataRefElement.
    /// </summary>
    public sealed partial class ZiboDataRefs
    {
        /// <summary>
        /// Read-only view of revDate. As an instance member it needs a ZiboDataRefs object, unlike
        /// the static element properties below, which are reached through the type name alone.
        /// </summary>
        public DateTime RevDate => revDate;
        /// <summary>
        /// Same pattern for the build number: with no setter, revBuild can change only from code
        /// inside the class.
        /// </summary>
        public int      RevBuild => revBuild;

        /// <summary>
        /// An expression-bodied property runs its initializer on every access, so two reads of
        /// B738_electric_battery_pos produce two separate objects. DefaultFrequency is also read at
        /// that moment, so each new element takes whatever value DefaultFrequency holds when the
        /// getter runs.
        /// </summary>
        public static DataRefElement B738_electric_battery_pos                => new DataRefElement { DataRef = "laminar/B738/electric/battery_pos", Units = "bool", Description = "Power ON", Frequency = DefaultFrequency };
        /// <summary>
        /// The block form with get =&gt; is the same get-only property as the =&gt; shorthand used
        /// by its neighbours. Both have a getter and no setter, so mixing the two styles changes
        /// nothing for callers.
        /// </summary>
        public static DataRefElement B738_electrical_apu_temp {get        => new DataRefElement { DataRef = "laminar/B738/electrical/apu_temp", Units = "float", Description = "EGT Gauge", Frequency = DefaultFrequency };}
        /// <summary>
        /// The left and right duct-pressure entries share Units and frequency. They differ only in
        /// the final path segment and the side letter in the description, so a new side-specific
        /// pair follows the same copy pattern.
        /// </summary>
        public static DataRefElement B738_indicators_duct_press_L             => new DataRefElement { DataRef = "laminar/B738/indicators/duct_press_L", Units = "float", Description = "Bleed Duct Pressure Ind L", Frequency = DefaultFrequency };
        public static DataRefElement B738_indicators_duct_press_R             => new DataRefElement { DataRef = "laminar/B738/indicators/duct_press_R", Units = "float", Description = "Bleed Duct Pressure Ind R", Frequency = DefaultFrequency };
        /// <summary>
        /// The Light* entries read paths under laminar/B738/autopilot ending in _status, with Units
        /// "bool". The matching PushButton* entries further down use a separate buttons/autopilot
        /// subtree, so a button element and its light element name two different values.
        /// </summary>
        public static DataRefElement B738_MCP_LightN1                         => new DataRefElement { DataRef = "laminar/B738/autopilot/n1_status", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        /// <summary>
        /// Some paths, such as speed_status1, end in a digit. That digit is part of the literal
        /// path string, not an index this code adds, so it must be kept exactly as written.
        /// </summary>
        public static DataRefElement B738_MCP_LightSPEED                      => new DataRefElement { DataRef = "laminar/B738/autopilot/speed_status1", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_LightLVLCHG                     => new DataRefElement { DataRef = "laminar/B738/autopilot/lvl_chg_status", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_LightVNAV {get => new DataRefElement { DataRef = "laminar/B738/autopilot/vnav_status1", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };}
        /// <summary>
        /// These three VNAV entries carry Units "enum", which sets them apart from the on/off
        /// lights around them. No mapping of their states appears here, so any decoding of the
        /// numbers happens wherever the value is consumed.
        /// </summary>
        public static DataRefElement B738_MCP_VNAV_ALTMODE                    => new DataRefElement { DataRef = "laminar/B738/autopilot/vnav_alt_mode", Units = "enum", Description = "", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_VNAV_ALTPFD                     => new DataRefElement { DataRef = "laminar/B738/autopilot/vnav_alt_pfd", Units = "enum", Description = "", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_VNAV_SPDPFD                     => new DataRefElement { DataRef = "laminar/B738/autopilot/vnav_spd_pfd", Units = "enum", Description = "", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_LightLNAV                       => new DataRefElement { DataRef = "laminar/B738/autopilot/lnav_status", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_LightVORLOC                     => new DataRefElement { DataRef = "laminar/B738/autopilot/vorloc_status", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_LightAPP                        => new DataRefElement { DataRef = "laminar/B738/autopilot/app_status", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_LightHDGSEL                     => new DataRefElement { DataRef = "laminar/B738/autopilot/hdg_sel_status", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_LightALTHLD                     => new DataRefElement { DataRef = "laminar/B738/autopilot/alt_hld_status", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_LightVS                         => new DataRefElement { DataRef = "laminar/B738/autopilot/vs_status", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_LightCMDA                       => new DataRefElement { DataRef = "laminar/B738/autopilot/cmd_a_status", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_LightCMDB                       => new DataRefElement { DataRef = "laminar/B738/autopilot/cmd_b_status", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_LightCWSA                       => new DataRefElement { DataRef = "laminar/B738/autopilot/cws_a_status", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_LightCWSB                       => new DataRefElement { DataRef = "laminar/B738/autopilot/cws_b_status", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_LightAT                         => new DataRefElement { DataRef = "laminar/B738/autopilot/autothrottle_status1", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        /// <summary>
        /// The captain and first-officer master lights are separate paths. This mirrors the
        /// per-side split used throughout the catalog for the flight directors, EFIS, audio and mic
        /// entries.
        /// </summary>
        public static DataRefElement B738_MCP_LightCapMA                      => new DataRefElement { DataRef = "laminar/B738/autopilot/master_capt_status", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_LightFOMA                       => new DataRefElement { DataRef = "laminar/B738/autopilot/master_fo_status", Units = "bool", Description = "Beacon Light", Frequency = DefaultFrequency };
        /// <summary>
        /// Push-button entries start here. Each names a path under laminar/B738/buttons/autopilot
        /// and carries Units "boolean", while the lights above use "bool". Units is plain text, so
        /// any code that compares it must accept both spellings.
        /// </summary>
        public static DataRefElement B738_MCP_PushButtonN1                    => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/n1", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_PushButtonSPEED                 => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/speed", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_PushButtonLVLCHG                => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/lvl_chg", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_PushButtonVNAV                  => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/vnav", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_PushButtonLNAV                  => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/lnav", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_PushButtonVORLOC                => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/vor_loc", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_PushButtonAPP                   => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/app", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_PushButtonHDGSEL                => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/hdg_sel", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_PushButtonALTHLD                => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/alt_hld", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_PushButtonVS                    => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/vs", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_PushButtonCMDA                  => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/cmd_a", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        /// <summary>
        /// This is the block-bodied getter again, as on B738_electrical_apu_temp. Its behaviour is
        /// identical to the arrow-bodied buttons around it.
        /// </summary>
        public static DataRefElement B738_MCP_PushButtonCMDB {get         => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/cmd_b", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };}
        public static DataRefElement B738_MCP_PushButtonCWSA                  => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/cws_a", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_PushButtonCWSB                  => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/cws_b", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_PushButtonCO                    => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/co", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        /// <summary>
        /// ALT INTV follows the same buttons/autopilot path pattern as the other push buttons and
        /// is built the same way as they are.
        /// </summary>
        public static DataRefElement B738_MCP_PushButtonAltIntv {get      => new DataRefElement { DataRef = "laminar/B738/buttons/autopilot/alt_intv", Units = "boolean", Description = "", Frequency = DefaultFrequency };}
        /// <summary>
        /// Toggle-switch entries use paths directly under laminar/B738/autopilot rather than under
        /// buttons. Their names end in _pos or _on, and they share Units "boolean" with the push
        /// buttons.
        /// </summary>
        public static DataRefElement B738_MCP_ToggleSW_AT                     => new DataRefElement { DataRef = "laminar/B738/autopilot/autothrottle_arm_pos", Units = "boolean", Description = "MCP Toggle SW", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_ToggleSW_FD_ON                  => new DataRefElement { DataRef = "laminar/B738/autopilot/flight_direct_on", Units = "boolean", Description = "MCP Toggle SW", Frequency = DefaultFrequency };
        /// <summary>
        /// FD_ON is a single path with no side, while the captain and first-officer flight-director
        /// positions are one path each. Changing one side's path leaves the other side's element
        /// untouched.
        /// </summary>
        public static DataRefElement B738_MCP_ToggleSW_CapFD_Pos              => new DataRefElement { DataRef = "laminar/B738/autopilot/flight_director_pos", Units = "boolean", Description = "MCP Toggle SW", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_ToggleSW_FOFD_Pos               => new DataRefElement { DataRef = "laminar/B738/autopilot/flight_director_fo_pos", Units = "boolean", Description = "MCP Toggle SW", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_ToggleSW_DIS_Pos                => new DataRefElement { DataRef = "laminar/B738/autopilot/disconnect_pos", Units = "boolean", Description = "MCP Toggle SW", Frequency = DefaultFrequency };
        /// <summary>
        /// Units "enum" marks this value as a selector index rather than an angle in degrees. The
        /// description's range of 0 to 6 gives seven positions.
        /// </summary>
        public static DataRefElement B738_MCP_RotaryBankAnglePos              => new DataRefElement { DataRef = "laminar/B738/autopilot/bank_angle_pos", Units = "enum", Description = "Maximum bank angle mode, 0->6. Higher number is steeper allowable bank.", Frequency = DefaultFrequency };
        /// <summary>
        /// The IAS encoder points at a sim/cockpit2 path, while B738_MCP_DispIAS points at
        /// laminar/B738/autopilot/mcp_speed_dial_kts_mach, so the encoder and the display for speed
        /// name different values. The heading, altitude and both course pairs instead share one
        /// path between encoder and display.
        /// </summary>
        public static DataRefElement B738_MCP_EncIAS {get                 => new DataRefElement { DataRef = "sim/cockpit2/autopilot/airspeed_dial_kts_mach", Units = "enum", Description = "MCP Rotary", Frequency = DefaultFrequency };}
        /// <summary>
        /// Encoder entries carry Units "enum", and their Disp* twins give a physical unit. Here
        /// this element and B738_MCP_DispHDG both name mcp_hdg_dial, so they describe the same
        /// value and differ only in Units and Description.
        /// </summary>
        public static DataRefElement B738_MCP_EncHDG                          => new DataRefElement { DataRef = "laminar/B738/autopilot/mcp_hdg_dial", Units = "enum", Description = "MCP Rotary", Frequency = DefaultFrequency };
        /// <summary>
        /// B738_MCP_DispALT names the identical mcp_alt_dial path with Units "feet". Editing the
        /// path in only one of the two would make the encoder and the display name different
        /// values.
        /// </summary>
        public static DataRefElement B738_MCP_EncALT {get                 => new DataRefElement { DataRef = "laminar/B738/autopilot/mcp_alt_dial", Units = "enum", Description = "MCP Rotary", Frequency = DefaultFrequency };}
        /// <summary>
        /// The VVI encoder and B738_MCP_DispVVI both use the sim/cockpit2 vvi_dial_fpm path. Unlike
        /// the heading and altitude pairs, this shared value lies outside the laminar subtree.
        /// </summary>
        public static DataRefElement B738_MCP_EncVVI                          => new DataRefElement { DataRef = "sim/cockpit2/autopilot/vvi_dial_fpm", Units = "enum", Description = "MCP Rotary", Frequency = DefaultFrequency };
        /// <summary>
        /// The course encoders are split by side into course_pilot and course_copilot. Each shares
        /// its path with the matching Disp*CRS entry, so both course pairs follow the same
        /// shared-value rule as heading.
        /// </summary>
        public static DataRefElement B738_MCP_EncCapCRS                       => new DataRefElement { DataRef = "laminar/B738/autopilot/course_pilot", Units = "enum", Description = "MCP Encoder", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_EncFOCRS                        => new DataRefElement { DataRef = "laminar/B738/autopilot/course_copilot", Units = "enum", Description = "MCP Rotary", Frequency = DefaultFrequency };
        /// <summary>
        /// This element carries no knots-or-Mach flag of its own. The choice named in its
        /// description comes from a separate value, and nothing here converts between the two.
        /// </summary>
        public static DataRefElement B738_MCP_DispIAS                         => new DataRefElement { DataRef = "laminar/B738/autopilot/mcp_speed_dial_kts_mach", Units = "knots/mach", Description = "Airspeed hold value, knots or Mach depending on km_is_mach.", Frequency = DefaultFrequency };
        /// <summary>
        /// The two digit entries read their own paths under laminar/B738/mcp, separate from the
        /// speed value above, and reuse its "knots/mach" Units text.
        /// </summary>
        public static DataRefElement B738_MCP_DispIAS_Digit8                  => new DataRefElement { DataRef = "laminar/B738/mcp/digit_8", Units = "knots/mach", Description = "", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_DispIAS_DigitA {      get => new DataRefElement { DataRef = "laminar/B738/mcp/digit_A", Units = "knots/mach", Description = "", Frequency = DefaultFrequency };}
        /// <summary>
        /// Display entries state a physical unit, such as degrees, feet or knots/mach, where the
        /// encoders say "enum". This is the only difference from their encoder twins when the paths
        /// match.
        /// </summary>
        public static DataRefElement B738_MCP_DispHDG                         => new DataRefElement { DataRef = "laminar/B738/autopilot/mcp_hdg_dial", Units = "degrees", Description = "", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_DispALT                         => new DataRefElement { DataRef = "laminar/B738/autopilot/mcp_alt_dial", Units = "feet", Description = "", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_DispVVI                         => new DataRefElement { DataRef = "sim/cockpit2/autopilot/vvi_dial_fpm", Units = "feet", Description = "", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_DispCapCRS                      => new DataRefElement { DataRef = "laminar/B738/autopilot/course_pilot", Units = "degrees", Description = "", Frequency = DefaultFrequency };
        public static DataRefElement B738_MCP_DispFOCRS                       => new DataRefElement { DataRef = "laminar/B738/autopilot/course_copilot", Units = "degrees", Description = "", Frequency = DefaultFrequency };
        /// <summary>
        /// The show flags are bool paths kept apart from the dial values they relate to. A window's
        /// visibility and its number come from two different elements.
        /// </summary>
        public static DataRefElement B738_autopilot_show_ias                  => new DataRefElement { DataRef = "laminar/B738/autopilot/show_ias", Units = "bool", Description = "", Frequency = DefaultFrequency };
        public static DataRefElement B738_autopilot_vvi_dial_show             => new DataRefElement { DataRef = "laminar/B738/autopilot/vvi_dial_show", Units = "bool", Description = "", Frequency = DefaultFrequency };
        /// <summary>
        /// The minimums selectors come as a captain/first-officer pair, with the same 0/1 meaning
        /// in each description. The captain path uses the segment "cpt", which must stay exactly as
        /// written because it is part of the literal path.
        /// </summary>
        public static DataRefElement B738_EFIS_control_cpt_minimums           => new DataRefElement { DataRef = "laminar/B738/EFIS_control/cpt/minimums", Units = "bool", Description = "EFIS Rotary 0=RADIO; 1=BARO", Frequency = DefaultFrequency };
        public static DataRefElement B738_EFIS_control_fo_minimums            => new DataRefElement { DataRef = "laminar/B738/EFIS_control/fo/minimums", Units = "bool", Description = "EFIS Rotary 0=RADIO; 1=BARO", Frequency = DefaultFrequency };
        /// <summary>
        /// The baro-unit selectors sit under EFIS_control with Units "bool", while the baro dial
        /// entries below sit under the EFIS subtree with Units "enum". Both prefixes coexist, so
        /// each new entry must carry the exact prefix of its own path.
        /// </summary>
        public static DataRefElement B738_EFIS_CapBARO                        => new DataRefElement { DataRef = "laminar/B738/EFIS_control/capt/baro_in_hpa", Units = "bool", Description = "EFIS Rotary", Frequency = DefaultFrequency };
        public static DataRefElement B738_EFIS_FoBARO                         => new DataRefElement { DataRef = "laminar/B738/EFIS_control/fo/baro_in_hpa", Units = "bool", Description = "EFIS Rotary", Frequency = DefaultFrequency };
        /// <summary>
        /// The baro dial paths mark the side with _pilot or _copilot at the end, rather than with a
        /// capt or fo folder as in the selectors above.
        /// </summary>
        public static DataRefElement B738_EFIS_CapDialBARO                    => new DataRefElement { DataRef = "laminar/B738/EFIS/baro_sel_in_hg_pilot", Units = "enum", Description = "EFIS Rotary", Frequency = DefaultFrequency };
        public static DataRefElement B738_EFIS_FODialBARO                     => new DataRefElement { DataRef = "laminar/B738/EFIS/baro_sel_in_hg_copilot", Units = "enum", Description = "EFIS Rotary", Frequency = DefaultFrequency };
        /// <summary>
        /// The standard-baro buttons also end in _pilot or _copilot. Because side naming varies
        /// between subtrees, one side's path cannot be derived from the other's by swapping a
        /// single word.
        /// </summary>
        public static DataRefElement B738_EFIS_CapStdBaro                     => new DataRefElement { DataRef = "laminar/B738/EFIS/baro_set_std_pilot", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_EFIS_FOStdBaro                      => new DataRefElement { DataRef = "laminar/B738/EFIS/baro_set_std_copilot", Units = "boolean", Description = "MCP PB", Frequency = DefaultFrequency };
        /// <summary>
        /// Map range is per side under EFIS/capt and EFIS/fo, while map mode position sits under
        /// EFIS_control. Units "enum" marks both as stepped positions.
        /// </summary>
        public static DataRefElement B738_EFIS_CaptMapRange                   => new DataRefElement { DataRef = "laminar/B738/EFIS/capt/map_range", Units = "enum", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_EFIS_FoMapRange                     => new DataRefElement { DataRef = "laminar/B738/EFIS/fo/map_range", Units = "enum", Description = "MCP PB", Frequency = DefaultFrequency };
        /// <summary>
        /// These two map-mode properties use the block getter form. Their semantics match the arrow
        /// forms: a fresh element on each read.
        /// </summary>
        public static DataRefElement B738_EFIS_control_capt_map_mode_pos  {get    => new DataRefElement { DataRef = "laminar/B738/EFIS_control/capt/map_mode_pos", Units = "enum", Description = "MCP PB", Frequency = DefaultFrequency };}
        public static DataRefElement B738_EFIS_control_fo_map_mode_pos  {get      => new DataRefElement { DataRef = "laminar/B738/EFIS_control/fo/map_mode_pos", Units = "enum", Description = "MCP PB", Frequency = DefaultFrequency };}
        /// <summary>
        /// There are four VOR off-position entries, one per side per receiver, and all carry Units
        /// "enum".
        /// </summary>
        public static DataRefElement B738_EFIS_CaptVor1OffPos                 => new DataRefElement { DataRef = "laminar/B738/EFIS_control/capt/vor1_off_pos", Units = "enum", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_EFIS_FoVor1OffPos                   => new DataRefElement { DataRef = "laminar/B738/EFIS_control/fo/vor1_off_pos", Units = "enum", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_EFIS_CaptVor2OffPos                 => new DataRefElement { DataRef = "laminar/B738/EFIS_control/capt/vor2_off_pos", Units = "enum", Description = "MCP PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_EFIS_FoVor2OffPos                   => new DataRefElement { DataRef = "laminar/B738/EFIS_control/fo/vor2_off_pos", Units = "enum", Description = "MCP PB", Frequency = DefaultFrequency };
        /// <summary>
        /// In the audio-select entries, captain paths have no side marker, and first-officer paths
        /// add fo_ to the final segment inside the same comm folder. Com1, com2, nav1, nav2 and
        /// marker each appear once per side.
        /// </summary>
        public static DataRefElement B738_comm_audio_sel_com1                 => new DataRefElement { DataRef = "laminar/B738/comm/audio_sel_com1", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_comm_audio_sel_com2                 => new DataRefElement { DataRef = "laminar/B738/comm/audio_sel_com2", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_comm_fo_audio_sel_com1              => new DataRefElement { DataRef = "laminar/B738/comm/fo_audio_sel_com1", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_comm_fo_audio_sel_com2              => new DataRefElement { DataRef = "laminar/B738/comm/fo_audio_sel_com2", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        /// <summary>
        /// The nav selectors follow the same per-side naming as the com selectors above.
        /// </summary>
        public static DataRefElement B738_comm_audio_sel_nav1                 => new DataRefElement { DataRef = "laminar/B738/comm/audio_sel_nav1", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_comm_audio_sel_nav2                 => new DataRefElement { DataRef = "laminar/B738/comm/audio_sel_nav2", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_comm_fo_audio_sel_nav1              => new DataRefElement { DataRef = "laminar/B738/comm/fo_audio_sel_nav1", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_comm_fo_audio_sel_nav2              => new DataRefElement { DataRef = "laminar/B738/comm/fo_audio_sel_nav2", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        /// <summary>
        /// The marker selectors complete the per-side audio set with one entry for each seat.
        /// </summary>
        public static DataRefElement B738_comm_audio_sel_marker               => new DataRefElement { DataRef = "laminar/B738/comm/audio_sel_marker", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_comm_fo_audio_sel_marker            => new DataRefElement { DataRef = "laminar/B738/comm/fo_audio_sel_marker", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        /// <summary>
        /// There are six numbered mic-button paths per side, twelve in all, each exposed as its own
        /// property. The number in the property name matches the number at the end of the path.
        /// </summary>
        public static DataRefElement B738_audio_capt_mic_button1              => new DataRefElement { DataRef = "laminar/B738/audio/capt/mic_button1", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_capt_mic_button2              => new DataRefElement { DataRef = "laminar/B738/audio/capt/mic_button2", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_capt_mic_button3              => new DataRefElement { DataRef = "laminar/B738/audio/capt/mic_button3", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_capt_mic_button4              => new DataRefElement { DataRef = "laminar/B738/audio/capt/mic_button4", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_capt_mic_button5              => new DataRefElement { DataRef = "laminar/B738/audio/capt/mic_button5", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_capt_mic_button6              => new DataRefElement { DataRef = "laminar/B738/audio/capt/mic_button6", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        /// <summary>
        /// The first-officer mic buttons mirror the captain set under laminar/B738/audio/fo,
        /// numbered 1 to 6.
        /// </summary>
        public static DataRefElement B738_audio_fo_mic_button1                => new DataRefElement { DataRef = "laminar/B738/audio/fo/mic_button1", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_fo_mic_button2                => new DataRefElement { DataRef = "laminar/B738/audio/fo/mic_button2", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_fo_mic_button3                => new DataRefElement { DataRef = "laminar/B738/audio/fo/mic_button3", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_fo_mic_button4                => new DataRefElement { DataRef = "laminar/B738/audio/fo/mic_button4", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_fo_mic_button5                => new DataRefElement { DataRef = "laminar/B738/audio/fo/mic_button5", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_fo_mic_button6                => new DataRefElement { DataRef = "laminar/B738/audio/fo/mic_button6", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        /// <summary>
        /// The mic indicators pair one-to-one with the mic buttons by side and number, but carry
        /// Units "float" rather than "bool".
        /// </summary>
        public static DataRefElement B738_audio_capt_mic_indicator1           => new DataRefElement { DataRef = "laminar/B738/audio/capt/mic_indicator1", Units = "float", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_capt_mic_indicator2           => new DataRefElement { DataRef = "laminar/B738/audio/capt/mic_indicator2", Units = "float", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_capt_mic_indicator3           => new DataRefElement { DataRef = "laminar/B738/audio/capt/mic_indicator3", Units = "float", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_capt_mic_indicator4           => new DataRefElement { DataRef = "laminar/B738/audio/capt/mic_indicator4", Units = "float", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_capt_mic_indicator5           => new DataRefElement { DataRef = "laminar/B738/audio/capt/mic_indicator5", Units = "float", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_capt_mic_indicator6           => new DataRefElement { DataRef = "laminar/B738/audio/capt/mic_indicator6", Units = "float", Description = "PB", Frequency = DefaultFrequency };
        /// <summary>
        /// The first-officer indicators mirror the captain indicators, again numbered 1 to 6 under
        /// the fo folder.
        /// </summary>
        public static DataRefElement B738_audio_fo_mic_indicator1             => new DataRefElement { DataRef = "laminar/B738/audio/fo/mic_indicator1", Units = "float", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_fo_mic_indicator2             => new DataRefElement { DataRef = "laminar/B738/audio/fo/mic_indicator2", Units = "float", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_fo_mic_indicator3             => new DataRefElement { DataRef = "laminar/B738/audio/fo/mic_indicator3", Units = "float", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_fo_mic_indicator4             => new DataRefElement { DataRef = "laminar/B738/audio/fo/mic_indicator4", Units = "float", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_fo_mic_indicator5             => new DataRefElement { DataRef = "laminar/B738/audio/fo/mic_indicator5", Units = "float", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_audio_fo_mic_indicator6             => new DataRefElement { DataRef = "laminar/B738/audio/fo/mic_indicator6", Units = "float", Description = "PB", Frequency = DefaultFrequency };
        /// <summary>
        /// The cargo fire test button and the cargo fire annunciator are separate paths. The
        /// push_botton segment is copied into the path string as written, and editing it changes
        /// which value the element names.
        /// </summary>
        public static DataRefElement B738_push_botton_cargo_fire_test         => new DataRefElement { DataRef = "laminar/B738/push_botton/cargo_fire_test", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_cargo_fire              => new DataRefElement { DataRef = "laminar/B738/annunciator/cargo_fire", Units = "bool", Description = "PB", Frequency = DefaultFrequency };
        /// <summary>
        /// The ADF fraction entries and the ADF antenna toggles below each come as a 1/2 pair with
        /// Units "bool".
        /// </summary>
        public static DataRefElement B738_radio_adf1_freq_frac                => new DataRefElement { DataRef = "laminar/B738/radio/adf1_freq_frac", Units = "bool", Description = "SW", Frequency = DefaultFrequency };
        public static DataRefElement B738_radio_adf2_freq_frac                => new DataRefElement { DataRef = "laminar/B738/radio/adf2_freq_frac", Units = "bool", Description = "SW", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_adf_ant1              => new DataRefElement { DataRef = "laminar/B738/toggle_switch/adf_ant1", Units = "bool", Description = "SW", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_adf_ant2              => new DataRefElement { DataRef = "laminar/B738/toggle_switch/adf_ant2", Units = "bool", Description = "SW", Frequency = DefaultFrequency };
        /// <summary>
        /// The two door annunciators and the flight-deck door switch all carry the Description
        /// "ANN". Their paths sit in different folders: annunciator for the first two and
        /// toggle_switch for the third.
        /// </summary>
        public static DataRefElement B738_annunciator_door_lock_fail          => new DataRefElement { DataRef = "laminar/B738/annunciator/door_lock_fail", Units = "bool", Description = "ANN", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_door_auto_unlk          => new DataRefElement { DataRef = "laminar/B738/annunciator/door_auto_unlk", Units = "bool", Description = "ANN", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_flt_dk_door           => new DataRefElement { DataRef = "laminar/B738/toggle_switch/flt_dk_door", Units = "bool", Description = "ANN", Frequency = DefaultFrequency };
        /// <summary>
        /// This property is split across two lines only because its name is long. It is still a
        /// single get-only property returning a new element, and the cover and the switch beneath
        /// it are separate paths read independently.
        /// </summary>
        public static DataRefElement B738_toggle_switch_stab_trim_overide_cover_pos {
            get => new DataRefElement { DataRef = "laminar/B738/toggle_switch/stab_trim_overide_cover_pos", Units = "bool", Description = "COVER", Frequency = DefaultFrequency };}
        /// <summary>
        /// The switch paired with the cover above differs only in the final path segment, where
        /// cover_pos becomes pos.
        /// </summary>
        public static DataRefElement B738_toggle_switch_stab_trim_overide_pos {
            get => new DataRefElement { DataRef = "laminar/B738/toggle_switch/stab_trim_overide_pos", Units = "bool", Description = "SW", Frequency = DefaultFrequency };}
        /// <summary>
        /// The final entry names a status value under comm/rtp_L with Units "bool", built the same
        /// way as every entry above.
        /// </summary>
        public static DataRefElement B738_comm_rtp_L_vhf_1_status             => new DataRefElement { DataRef = "laminar/B738/comm/rtp_L/vhf_1_status", Units = "bool", Description = "led", Frequency = DefaultFrequency };
    }
}
