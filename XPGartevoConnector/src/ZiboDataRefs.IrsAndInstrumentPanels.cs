/*
 * Provides named, static descriptors for B738 simulator datarefs, grouped by cockpit area: the IRS
 * display, main panel annunciators, RCP audio, FDR, interphone, EFIS, autothrottle, glareshield,
 * gear, autobrake, N1 set, nose steering, and assorted warnings and switch covers. Each property
 * getter builds a new DataRefElement from four values: the dataref path, a Units string, a short
 * Description tag, and DefaultFrequency. Nothing is cached or shared between reads, and no
 * property depends on another, so they can be read in any order. Because the class is partial,
 * these properties are members of ZiboDataRefs together with its other declarations, and every one
 * here uses the same DefaultFrequency.
 */
namespace XPGartevoConnector
{
    public sealed partial class ZiboDataRefs
    {
        #region IRS
        /// <summary>
        /// Addresses a single element of the irs_entry array dataref by putting the index in
        /// brackets at the end of the path. Only indexes 7 to 11 are declared in this group, so
        /// another element needs its own property with that index in the string. Each read
        /// allocates a new DataRefElement. Two reads are therefore never the same object, and
        /// changing Frequency on one copy leaves the next read at DefaultFrequency.
        /// </summary>
        public static DataRefElement B738_irs_entry7 {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_entry[7]", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// The element index lives only inside the path string. Renaming the property does not
        /// change which element is read, but editing the bracketed number does. Here, index 8.
        /// </summary>
        public static DataRefElement B738_irs_entry8
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_entry[8]", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Same pattern with index 9. Units stay "float" and Description stays "disp", like the
        /// other irs_entry elements.
        /// </summary>
        public static DataRefElement B738_irs_entry9
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_entry[9]", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Index 10. Two-digit indexes use the same bracket form, so "irs_entry[10]" is one
        /// element, not element 1 followed by a 0.
        /// </summary>
        public static DataRefElement B738_irs_entry10
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_entry[10]", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Index 11 is the highest irs_entry element declared in this group.
        /// </summary>
        public static DataRefElement B738_irs_entry11
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_entry[11]", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// This selector is the one entry in the IRS group tagged "rot" instead of "disp", with
        /// Units "bool". Any selection that filters on Description equal to "disp" passes over it
        /// while keeping every other IRS entry.
        /// </summary>
        public static DataRefElement B738_toggle_switch_irs_sys_dspl
        {
             get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/irs_sys_dspl", Units = "bool", Description = "rot", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// The position readout is split into separate datarefs. A hemisphere value, a degrees
        /// value and a minutes value are each typed "float", and each is followed by a matching
        /// show flag typed "bool". This one is the N/S part, paired with B738_ns_show below.
        /// </summary>
        public static DataRefElement B738_latitude_NS
        {
            get { return new DataRefElement { DataRef = "laminar/B738/latitude_NS", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Show flag for the N/S value above. It carries Units "bool", where the value it
        /// accompanies carries "float".
        /// </summary>
        public static DataRefElement B738_ns_show
        {
            get { return new DataRefElement { DataRef = "laminar/B738/ns_show", Units = "bool", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Degrees part of the latitude readout, kept apart from the minutes part. Reading the full
        /// figure therefore takes both latitude_deg and latitude_min.
        /// </summary>
        public static DataRefElement B738_latitude_deg
        {
            get { return new DataRefElement { DataRef = "laminar/B738/latitude_deg", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Show flag paired with latitude_deg. The naming shortens "latitude" to "lat" in every
        /// show flag, so the value and flag paths do not share a full prefix.
        /// </summary>
        public static DataRefElement B738_lat_deg_show
        {
            get { return new DataRefElement { DataRef = "laminar/B738/lat_deg_show", Units = "bool", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Minutes part of the latitude readout, typed "float" like the degrees part.
        /// </summary>
        public static DataRefElement B738_latitude_min
        {
            get { return new DataRefElement { DataRef = "laminar/B738/latitude_min", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Show flag paired with latitude_min, the last of the three latitude value/flag pairs.
        /// </summary>
        public static DataRefElement B738_lat_min_show
        {
            get { return new DataRefElement { DataRef = "laminar/B738/lat_min_show", Units = "bool", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// The longitude group repeats the latitude layout in the same order: E/W value, degrees,
        /// minutes, each followed by its show flag. Anything added to one side is easiest to keep
        /// consistent by adding the mirror entry on the other.
        /// </summary>
        public static DataRefElement B738_longitude_EW
        {
            get { return new DataRefElement { DataRef = "laminar/B738/longitude_EW", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Show flag for the E/W value. This mirrors ns_show on the latitude side.
        /// </summary>
        public static DataRefElement B738_ew_show
        {
            get { return new DataRefElement { DataRef = "laminar/B738/ew_show", Units = "bool", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Degrees part of the longitude readout, typed "float" with Description "disp".
        /// </summary>
        public static DataRefElement B738_longitude_deg
        {
            get { return new DataRefElement { DataRef = "laminar/B738/longitude_deg", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Show flag paired with longitude_deg, shortened to "lon" in the path, as "lat" is on the
        /// latitude side.
        /// </summary>
        public static DataRefElement B738_lon_deg_show
        {
            get { return new DataRefElement { DataRef = "laminar/B738/lon_deg_show", Units = "bool", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Minutes part of the longitude readout.
        /// </summary>
        public static DataRefElement B738_longitude_min
        {
            get { return new DataRefElement { DataRef = "laminar/B738/longitude_min", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Show flag paired with longitude_min, closing the six longitude entries.
        /// </summary>
        public static DataRefElement B738_lon_min_show
        {
            get { return new DataRefElement { DataRef = "laminar/B738/lon_min_show", Units = "bool", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// The four IRS side show flags are declared in the order left1, right1, left2, right2.
        /// Their float values further down go left1, left2, right1, right2. Lookups are by property
        /// name, so this order has no effect on which dataref any property returns.
        /// </summary>
        public static DataRefElement B738_irs_left1_show
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_left1_show", Units = "bool", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Show flag for right1. Its value property is B738_irs_right1 further down.
        /// </summary>
        public static DataRefElement B738_irs_right1_show
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_right1_show", Units = "bool", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Show flag for left2, declared before right2 as in the flag ordering above.
        /// </summary>
        public static DataRefElement B738_irs_left2_show
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_left2_show", Units = "bool", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Show flag for right2, the last of the four side flags.
        /// </summary>
        public static DataRefElement B738_irs_right2_show
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_right2_show", Units = "bool", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Value paired with the left1 show flag. It is typed "float", while the flag is "bool".
        /// </summary>
        public static DataRefElement B738_irs_left1
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_left1", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Value for left2. In this value block it comes directly after left1, unlike in the flag
        /// block.
        /// </summary>
        public static DataRefElement B738_irs_left2
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_left2", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Value for right1, paired with B738_irs_right1_show.
        /// </summary>
        public static DataRefElement B738_irs_right1
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_right1", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Value for right2, paired with B738_irs_right2_show.
        /// </summary>
        public static DataRefElement B738_irs_right2
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_right2", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// A length value for the entry field, typed "float" like the irs_entry elements, not an
        /// integer type.
        /// </summary>
        public static DataRefElement B738_irs_entry_len
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_entry_len", Units = "float", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// From here on the IRS flags use Units "bit" rather than "bool". Code that branches on the
        /// Units string sees both spellings for two-state values within this one region.
        /// </summary>
        public static DataRefElement B738_irs_entry_pos_show
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_entry_pos_show", Units = "bit", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// Heading counterpart of irs_entry_pos_show, also typed "bit".
        /// </summary>
        public static DataRefElement B738_irs_entry_hdg_show
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_entry_hdg_show", Units = "bit", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// The CLR and ENT key lights are each a separate "bit" dataref with Description "disp".
        /// </summary>
        public static DataRefElement B738_irs_clr_light
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_clr_light", Units = "bit", Description = "disp", Frequency = DefaultFrequency }; }
        }
        /// <summary>
        /// ENT light, the last IRS entry. It has the same Units and Description as the CLR light.
        /// </summary>
        public static DataRefElement B738_irs_ent_light
        {
            get { return new DataRefElement { DataRef = "laminar/B738/irs_ent_light", Units = "bit", Description = "disp", Frequency = DefaultFrequency }; }
        }
        #endregion


        #region MAIN_INSTRUMENT_PANELS
        /*
         * PAX Oxygen Light
         * Fadec 1 and 2
         * ENGINES CAUTION INDICATION
         */
        public static DataRefElement B738_one_way_switch_pax_oxy_pos
        {
            // A switch position carries Description "sw" and the light it relates to carries
            // "ann". Both use Units "bool", so the Description tag separates switches from
            // annunciators in this region.
            get { return new DataRefElement { DataRef = "laminar/B738/one_way_switch/pax_oxy_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_pax_oxy
        {
            // Annunciator for the item set by the switch above, typed "bool" with Description
            // "ann".
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/pax_oxy", Units = "bool", Description = "ann", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_fadec1_off
        {
            // The two off annunciators are numbered 1 and 2 in their names.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/fadec1_off", Units = "bool", Description = "ann", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_fadec2_off
        {
            // Second engine counterpart of fadec1_off.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/fadec2_off", Units = "bool", Description = "ann", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_reverser_fail_0
        {
            // The "_0" suffix is part of the dataref name, not a bracketed array index. Unlike
            // irs_entry[7], this path names a whole dataref of its own.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/reverser_fail_0", Units = "bool", Description = "ann", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_reverser_fail_1
        {
            // Second of the reverser fail pair. Like the fail entries below, it is numbered 0 and
            // 1, where the off annunciators above are numbered 1 and 2.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/reverser_fail_1", Units = "bool", Description = "ann", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_fadec_fail_0
        {
            // FADEC fail annunciator, numbered with the "_0" name suffix like reverser_fail_0.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/fadec_fail_0", Units = "bool", Description = "ann", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_fadec_fail_1
        {
            // Counterpart of fadec_fail_0 with suffix "_1".
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/fadec_fail_1", Units = "bool", Description = "ann", Frequency = DefaultFrequency }; }
        }
        #endregion

        #region RCP
        public static DataRefElement B738_comm_obs_audio_sel_com1
        {
            // Every RCP entry carries Units "bool" and Description "PB", including the
            // mic_indicator ones. The tag alone does not separate buttons from their indicators;
            // the path segment does.
            get { return new DataRefElement { DataRef = "laminar/B738/comm/obs_audio_sel_com1", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_comm_obs_audio_sel_com2
        {
            // COM2 audio selector. It differs from the COM1 entry only in the final path segment.
            get { return new DataRefElement { DataRef = "laminar/B738/comm/obs_audio_sel_com2", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_comm_obs_audio_sel_nav1
        {
            // The NAV selectors sit under the same "comm" path prefix as the COM selectors.
            get { return new DataRefElement { DataRef = "laminar/B738/comm/obs_audio_sel_nav1", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_comm_obs_audio_sel_nav2
        {
            // NAV2 counterpart of the NAV1 selector.
            get { return new DataRefElement { DataRef = "laminar/B738/comm/obs_audio_sel_nav2", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_comm_obs_audio_sel_marker
        {
            // Marker selector, the last of the five audio selectors under "laminar/B738/comm".
            get { return new DataRefElement { DataRef = "laminar/B738/comm/obs_audio_sel_marker", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_audio_obs_mic_button1
        {
            // The mic buttons use a different path prefix, "laminar/B738/audio/obs". They are
            // numbered 1 to 6 as six separate datarefs, not as elements of one array.
            get { return new DataRefElement { DataRef = "laminar/B738/audio/obs/mic_button1", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_audio_obs_mic_button2
        {
            // Mic button 2. The number is part of the name, so "mic_button2" is its own dataref.
            get { return new DataRefElement { DataRef = "laminar/B738/audio/obs/mic_button2", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_audio_obs_mic_button3
        {
            // Mic button 3.
            get { return new DataRefElement { DataRef = "laminar/B738/audio/obs/mic_button3", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_audio_obs_mic_button4
        {
            // Mic button 4.
            get { return new DataRefElement { DataRef = "laminar/B738/audio/obs/mic_button4", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_audio_obs_mic_button5
        {
            // Mic button 5.
            get { return new DataRefElement { DataRef = "laminar/B738/audio/obs/mic_button5", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_audio_obs_mic_button6
        {
            // Mic button 6, the last button. Each button from 1 to 6 has an indicator with the
            // same number below.
            get { return new DataRefElement { DataRef = "laminar/B738/audio/obs/mic_button6", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_audio_obs_mic_indicator1
        {
            // Indicators follow the same 1 to 6 numbering as the buttons, under the same prefix.
            // Indicator n here corresponds by name to mic_buttonn above.
            get { return new DataRefElement { DataRef = "laminar/B738/audio/obs/mic_indicator1", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_audio_obs_mic_indicator2
        {
            // Indicator 2, matched by name to mic_button2.
            get { return new DataRefElement { DataRef = "laminar/B738/audio/obs/mic_indicator2", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_audio_obs_mic_indicator3
        {
            // Indicator 3.
            get { return new DataRefElement { DataRef = "laminar/B738/audio/obs/mic_indicator3", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_audio_obs_mic_indicator4
        {
            // Indicator 4.
            get { return new DataRefElement { DataRef = "laminar/B738/audio/obs/mic_indicator4", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_audio_obs_mic_indicator5
        {
            // Indicator 5.
            get { return new DataRefElement { DataRef = "laminar/B738/audio/obs/mic_indicator5", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_audio_obs_mic_indicator6
        {
            // Indicator 6, closing the RCP region.
            get { return new DataRefElement { DataRef = "laminar/B738/audio/obs/mic_indicator6", Units = "bool", Description = "PB", Frequency = DefaultFrequency }; }
        }
        #endregion

        #region OUTFLOW_VALVE 
        public static DataRefElement B738_toggle_switch_cockpit_dome_pos
        {
            // This cockpit_dome_pos switch is the only entry in its region. It is typed "float"
            // where most switches in this class are "bool", so its value is not limited to two
            // states by its Units.
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/cockpit_dome_pos", Units = "float", Description = "sw", Frequency = DefaultFrequency }; }
        }
        #endregion

        #region FDR
        public static DataRefElement B738_switches_fdr_pos
        {
            // The FDR switch and its guard are separate datarefs. The switch carries Description
            // "sw" and the guard carries "COVER", both typed "bool".
            get { return new DataRefElement { DataRef = "laminar/B738/switches/fdr_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_switches_fdr_cover_pos
        {
            // Guard position for the FDR switch. Its Description "COVER" matches the cover entries
            // in the misc region.
            get { return new DataRefElement { DataRef = "laminar/B738/switches/fdr_cover_pos", Units = "bool", Description = "COVER", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_fdr_off
        {
            // FDR off annunciator, typed "bool" with Description "ann".
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/fdr_off", Units = "bool", Description = "ann", Frequency = DefaultFrequency }; }
        }
        #endregion

        #region INTERPHONE
        public static DataRefElement B738_toggle_switch_service_interphone
        {
            // Single switch entry for the service interphone, typed "bool".
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/service_interphone", Units = "bool", Description = "sw", Frequency = DefaultFrequency }; }
        }
        #endregion

        #region EFIS
        public static DataRefElement B738_display_units_idu_cpt
        {
            // Units "enum" with the range written into Description as "-1 to 3". That covers five
            // values in all: -1, 0, 1, 2 and 3.
            get { return new DataRefElement { DataRef = "laminar/B738/display_units/idu_cpt", Units = "enum", Description = "-1 to 3", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_toggle_switch_lower_du_capt
        {
            // The captain's lower display selector. It shares Units and range with the display
            // unit above, so all four EFIS entries use one description.
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/lower_du_capt", Units = "enum", Description = "-1 to 3", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_display_units_idu_fo
        {
            // First officer counterpart of idu_cpt, with the same "-1 to 3" range.
            get { return new DataRefElement { DataRef = "laminar/B738/display_units/idu_fo", Units = "enum", Description = "-1 to 3", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_toggle_switch_lower_du_fo
        {
            // First officer counterpart of lower_du_capt, the last EFIS entry.
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/lower_du_fo", Units = "enum", Description = "-1 to 3", Frequency = DefaultFrequency }; }
        }
        #endregion
        #region Autothrottle

        /*
         * Autothrotlle panel 
         */
        public static DataRefElement B738_toggle_switch_ap_discon_test1
        {
            // The three-state Description holds for every entry in this region. For example, a
            // reading of -1 means red, 0 means off, and 1 means amber. The test switches and
            // push-button lights use Units "float", while the annunciators further down use "bit".
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/ap_discon_test1", Units = "float", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_toggle_switch_ap_discon_test2
        {
            // Second test switch, otherwise identical to ap_discon_test1.
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/ap_discon_test2", Units = "float", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_push_button_fms_light_pilot
        {
            // The pilot-side push-button lights for FMS, A/T and A/P are separate float datarefs
            // with the same Description as the test switches.
            get { return new DataRefElement { DataRef = "laminar/B738/push_button/fms_light_pilot", Units = "float", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_push_button_at_light_pilot
        {
            // A/T light on the pilot side, with the same three-state description.
            get { return new DataRefElement { DataRef = "laminar/B738/push_button/at_light_pilot", Units = "float", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_push_button_ap_light_pilot
        {
            // A/P light on the pilot side.
            get { return new DataRefElement { DataRef = "laminar/B738/push_button/ap_light_pilot", Units = "float", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_at_disconnect
        {
            // at_disconnect has no numeric suffix and is declared next to at_disconnect1 and
            // at_disconnect2, so three distinct datarefs share this stem.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/at_disconnect", Units = "bit", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_at_disconnect1
        {
            // Entries ending in 1 form the first set of at/fms/ap disconnect and warn
            // annunciators. The set ending in 2 repeats the same five names.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/at_disconnect1", Units = "bit", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_at_fms_disconnect1
        {
            // First-set FMS disconnect annunciator.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/at_fms_disconnect1", Units = "bit", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_at_fms_warn1
        {
            // First-set FMS warn annunciator.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/at_fms_warn1", Units = "bit", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_ap_disconnect1
        {
            // First-set A/P disconnect annunciator.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/ap_disconnect1", Units = "bit", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_ap_warn1
        {
            // First-set A/P warn annunciator, closing the set numbered 1.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/ap_warn1", Units = "bit", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_at_disconnect2
        {
            // The second set starts here, mirroring the first name for name with suffix 2.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/at_disconnect2", Units = "bit", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_at_fms_disconnect2
        {
            // Second-set FMS disconnect annunciator.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/at_fms_disconnect2", Units = "bit", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_at_fms_warn2
        {
            // Second-set FMS warn annunciator.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/at_fms_warn2", Units = "bit", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_ap_disconnect2
        {
            // Second-set A/P disconnect annunciator.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/ap_disconnect2", Units = "bit", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_ap_warn2
        {
            // Second-set A/P warn annunciator, the last autothrottle entry.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/ap_warn2", Units = "bit", Description = "-1 = red OFF = 0; amber =1", Frequency = DefaultFrequency }; }
        }

        #endregion

        #region Glareshield
        //master caution
        public static DataRefElement B738_annunciator_master_caution_light
        {
            // Per the Description, any positive float counts as on, so 0.3 and 1.0 both mean lit
            // and only exactly 0 means off. The same rule is stated for every entry in this
            // region, the six-pack lights included.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/master_caution_light", Units = "float", Description = "OFF = 0; on > 0", Frequency = DefaultFrequency }; }
        }

        //six packs on the right side
        public static DataRefElement B738_annunciator_six_pack_flt_cont
        {
            // The twelve six-pack entries run from flt_cont to overhead. Each is a separate float
            // dataref under "annunciator/six_pack_", so an extra light needs its own property.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/six_pack_flt_cont", Units = "float", Description = "OFF = 0; on > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_six_pack_air_cond
        {
            // Six-pack air conditioning light.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/six_pack_air_cond", Units = "float", Description = "OFF = 0; on > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_six_pack_apu
        {
            // Six-pack APU light.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/six_pack_apu", Units = "float", Description = "OFF = 0; on > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_six_pack_doors
        {
            // Six-pack doors light.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/six_pack_doors", Units = "float", Description = "OFF = 0; on > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_six_pack_elec
        {
            // Six-pack electrical light.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/six_pack_elec", Units = "float", Description = "OFF = 0; on > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_six_pack_eng
        {
            // Six-pack engine light.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/six_pack_eng", Units = "float", Description = "OFF = 0; on > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_six_pack_fuel
        {
            // Six-pack fuel light.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/six_pack_fuel", Units = "float", Description = "OFF = 0; on > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_six_pack_fire
        {
            // Six-pack fire light.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/six_pack_fire", Units = "float", Description = "OFF = 0; on > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_six_pack_hyd
        {
            // Six-pack hydraulics light.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/six_pack_hyd", Units = "float", Description = "OFF = 0; on > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_six_pack_ice
        {
            // Six-pack ice light.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/six_pack_ice", Units = "float", Description = "OFF = 0; on > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_six_pack_irs
        {
            // The six-pack IRS light is a glareshield annunciator. It is distinct from the IRS
            // display datarefs in the first region.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/six_pack_irs", Units = "float", Description = "OFF = 0; on > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_six_pack_overhead
        {
            // Six-pack overhead light, the twelfth and last of the group.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/six_pack_overhead", Units = "float", Description = "OFF = 0; on > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_toggle_switch_bright_test
        {
            // A toggle switch placed with the glareshield lights. It reuses their "OFF = 0; on >
            // 0" description, so a positive reading counts as on.
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/bright_test", Units = "float", Description = "OFF = 0; on > 0", Frequency = DefaultFrequency }; }
        }
        #endregion

        #region Gear Handle

        public static DataRefElement B738_controls_gear_handle_down
        {
            // The handle is one float with three named positions: 0 for up, 0.5 for off, and 1 for
            // down. Reading 0.5 therefore means the middle position, not a partly moved handle.
            get { return new DataRefElement { DataRef = "laminar/B738/controls/gear_handle_down", Units = "float", Description = "Up = 0 OFF = 0.5; DN = 1", Frequency = DefaultFrequency }; }
        }

        #endregion
        #region Gear Annuciators
        public static DataRefElement B738_annunciator_left_gear_safe
        {
            // Six gear annunciators cover three legs (left, right, nose) in two states, safe and
            // transit. Each is a float where any positive value counts as on.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/left_gear_safe", Units = "float", Description = "OFF = 0; ON > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_right_gear_safe
        {
            // Right leg safe light.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/right_gear_safe", Units = "float", Description = "OFF = 0; ON > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_nose_gear_safe
        {
            // Nose leg safe light, the last of the three safe entries.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/nose_gear_safe", Units = "float", Description = "OFF = 0; ON > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_left_gear_transit
        {
            // The transit lights follow the safe lights in the same left, right, nose order.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/left_gear_transit", Units = "float", Description = "OFF = 0; ON > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_right_gear_transit
        {
            // Right leg transit light.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/right_gear_transit", Units = "float", Description = "OFF = 0; ON > 0", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_nose_gear_transit
        {
            // Nose leg transit light, the last gear annunciator.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/nose_gear_transit", Units = "float", Description = "OFF = 0; ON > 0", Frequency = DefaultFrequency }; }
        }
        #endregion

        #region autobrake
        public static DataRefElement B738_autobrake_autobrake_pos
        {
            // A rotary position from 0 to 5 inclusive, giving six positions. It is typed "float"
            // rather than "enum" like the EFIS selectors.
            get { return new DataRefElement { DataRef = "laminar/B738/autobrake/autobrake_pos", Units = "float", Description = "rot pos 0 to 5", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_anti_skid_inop
        {
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/anti_skid_inop", Units = "float", Description = "rot pos 0 to 5", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_autobrake_autobrake_disarm
        {
            // Description here is "ANN" in capitals, while other annunciators use "ann". A
            // case-sensitive comparison on Description treats the two as different tags.
            get { return new DataRefElement { DataRef = "laminar/B738/autobrake/autobrake_disarm", Units = "bool", Description = "ANN", Frequency = DefaultFrequency }; }
        }
        #endregion

        #region n1set
        public static DataRefElement B738_toggle_switch_spd_ref
        {
            // Both N1 set entries are float rotaries tagged "ROT" in capitals. The IRS selector
            // uses lowercase "rot".
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/spd_ref", Units = "float", Description = "ROT", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_toggle_switch_n1_set_source
        {
            // Source selector for N1 set, typed "float" like spd_ref.
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/n1_set_source", Units = "float", Description = "ROT", Frequency = DefaultFrequency }; }
        }
        #endregion

        #region nose steering
        public static DataRefElement B738_switches_nose_steer_pos
        {
            // Nose steering switch, typed "bool" with Description "SW" in capitals. Other regions
            // use lowercase "sw".
            get { return new DataRefElement { DataRef = "laminar/B738/switches/nose_steer_pos", Units = "bool", Description = "SW", Frequency = DefaultFrequency }; }
        }
        #endregion

        #region misc
        //Takeoff config
        public static DataRefElement B738_annunciator_takeoff_config
        {
            // All misc annunciators are typed "float". Their Description tags mix "ROT" and "ANN",
            // so those tags do not split this region cleanly by kind.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/takeoff_config", Units = "float", Description = "ROT", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_cabin_alt
        { 
            // Cabin altitude annunciator, typed "float".
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/cabin_alt", Units = "float", Description = "ROT", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_spd_brk_not_arm
        {
            // The speedbrake not-armed and armed indications are two separate datarefs, not one
            // value with two states.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/spd_brk_not_arm", Units = "float", Description = "ROT", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_speedbrake_armed
        {
            // Speedbrake armed annunciator, the partner of spd_brk_not_arm.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/speedbrake_armed", Units = "float", Description = "ROT", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_stab_out_of_trim
        {
            // Stabilizer out-of-trim annunciator.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/stab_out_of_trim", Units = "float", Description = "ROT", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_below_gs
        {
            // Below glideslope annunciator.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/below_gs", Units = "float", Description = "ROT", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_slats_transit
        { 
            // The slats transit and extend indications are separate floats, both tagged "ANN".
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/slats_transit", Units = "float", Description = "ANN", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_slats_extend
        { 
            // Slats extend annunciator, the partner of slats_transit.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/slats_extend", Units = "float", Description = "ANN", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_speedbrake_extend
        {
            // Speedbrake extend annunciator, tagged "ROT" like most of this region.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/speedbrake_extend", Units = "float", Description = "ROT", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_annunciator_gpws
        {
            // GPWS annunciator. The GPWS switches and their covers follow it.
            get { return new DataRefElement { DataRef = "laminar/B738/annunciator/gpws", Units = "float", Description = "ROT", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_toggle_switch_gpws_flap_cover_pos
        {
            // The GPWS controls come in cover and switch pairs for flap, gear and terrain, each a
            // separate float dataref under "toggle_switch".
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/gpws_flap_cover_pos", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_toggle_switch_gpws_flap_pos
        {
            // Flap switch paired with the cover above.
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/gpws_flap_pos", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_toggle_switch_gpws_gear_cover_pos
        {
            // Gear cover, the second of the three GPWS pairs.
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/gpws_gear_cover_pos", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_toggle_switch_gpws_gear_pos
        {
            // Gear switch paired with gpws_gear_cover_pos.
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/gpws_gear_pos", Units = "float", Description = "ROT", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_toggle_switch_gpws_terr_cover_pos
        {
            // Terrain cover, the third GPWS pair.
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/gpws_terr_cover_pos", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_toggle_switch_gpws_terr_pos
        {
            // Terrain switch paired with gpws_terr_cover_pos.
            get { return new DataRefElement { DataRef = "laminar/B738/toggle_switch/gpws_terr_pos", Units = "float", Description = "ROT", Frequency = DefaultFrequency }; }
        }

        //Standard toggle switch covers
        public static DataRefElement B738_button_switch_cover_position
        { 
            // The same cover_position name appears three times. Once it has no index, which
            // addresses the dataref as a whole; twice it has [0] and [1], each of which selects
            // one element, as with irs_entry.
            get { return new DataRefElement { DataRef = "laminar/B738/button_switch/cover_position", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_button_switch_cover_position0
        {
            // Element 0 of cover_position, read as its own single value.
            get { return new DataRefElement { DataRef = "laminar/B738/button_switch/cover_position[0]", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; }
        }
        public static DataRefElement B738_button_switch_cover_position1
        {
            // Element 1 of cover_position, the last entry in the class.
            get { return new DataRefElement { DataRef = "laminar/B738/button_switch/cover_position[1]", Units = "float", Description = "COVER", Frequency = DefaultFrequency }; }
        }

        #endregion
    }
}
