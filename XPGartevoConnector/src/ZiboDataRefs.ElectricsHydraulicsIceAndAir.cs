/*
 * Declares one descriptor per simulator dataref as public static read-only properties. The
 * datarefs cover the aircraft's electrical, door, hydraulic, anti-ice, bleed-air, pressurization,
 * cabin-sign, equipment-cooling, ELT and IRS controls. Each property body uses =>, so every read
 * builds a new DataRefElement or StringDataRefElement holding a path, a units string, a short
 * description tag and DefaultFrequency. Nothing is cached and no property reads another, so
 * properties can be read in any order and any number of times. Callers pick descriptors by
 * property name and pass the returned object on.
 */
namespace XPGartevoConnector
{
    public sealed partial class ZiboDataRefs
    {
        /// <summary>
        /// The "ann" tag marks annunciator lights. Because the property uses =&gt; with an object
        /// initializer, two reads of B738_annunciator_apu_fault give two separate instances.
        /// Changing Frequency on one copy leaves the next read at DefaultFrequency, and a reference
        /// comparison between the two reads is false.
        /// </summary>
        public static DataRefElement B738_annunciator_apu_fault => new DataRefElement { DataRef = "laminar/B738/annunciator/apu_fault", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_apu_low_oil => new DataRefElement { DataRef = "laminar/B738/annunciator/apu_low_oil", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// Units is copied exactly as written for each dataref, and it varies within the "ann"
        /// group. apu_fault above says "bool", while drive1 here says "float". Code that interprets
        /// values should look at Units on the returned object rather than infer the type from the
        /// description tag.
        /// </summary>
        public static DataRefElement B738_annunciator_drive1 => new DataRefElement { DataRef = "laminar/B738/annunciator/drive1", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_drive2 => new DataRefElement { DataRef = "laminar/B738/annunciator/drive2", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_standby_pwr_off => new DataRefElement { DataRef = "laminar/B738/annunciator/standby_pwr_off", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// The "sw" tag groups switch positions. These two drive-disconnect entries live under a
        /// one_way_switch path segment instead of toggle_switch. Each property name is built from
        /// the path segments joined by underscores, so the name shows which segment to expect.
        /// </summary>
        public static DataRefElement B738_one_way_switch_drive_disconnect1_pos => new DataRefElement { DataRef = "laminar/B738/one_way_switch/drive_disconnect1_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_one_way_switch_drive_disconnect2_pos => new DataRefElement { DataRef = "laminar/B738/one_way_switch/drive_disconnect2_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        /// <summary>
        /// The standby battery switch sits under the electric/ segment, unlike most switches in
        /// this file, which sit under toggle_switch/. Each path string is passed unchanged in
        /// DataRef, so an entry's segment can't be assumed from its neighbours.
        /// </summary>
        public static DataRefElement B738_electric_standby_bat_pos => new DataRefElement { DataRef = "laminar/B738/electric/standby_bat_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        /// <summary>
        /// This is the only path in the file under sim/ rather than laminar/. The bracketed [2]
        /// selects a single element of an array dataref, the third one counting from zero, so this
        /// descriptor covers one value and not the whole array. Its Units ("Cloud") and Description
        /// ("enumeration") do not follow the short tags used everywhere else.
        /// </summary>
        public static DataRefElement WeatherCloudType_2 => new DataRefElement { DataRef = "sim/weather/cloud_type[2]", Units = "Cloud", Description = "enumeration", Frequency = DefaultFrequency };
        /// <summary>
        /// The "disp" tag is used both for these two knob positions and for the meter readouts that
        /// follow. Sharing a tag does not mean sharing a type here, because all of these are
        /// declared "float".
        /// </summary>
        public static DataRefElement B738_knob_dc_power => new DataRefElement { DataRef = "laminar/B738/knob/dc_power", Units = "float", Description = "disp", Frequency = DefaultFrequency };
        public static DataRefElement B738_knob_ac_power => new DataRefElement { DataRef = "laminar/B738/knob/ac_power", Units = "float", Description = "disp", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_cab_util_pos => new DataRefElement { DataRef = "laminar/B738/toggle_switch/cab_util_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_ife_pass_seat_pos => new DataRefElement { DataRef = "laminar/B738/toggle_switch/ife_pass_seat_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        /// <summary>
        /// The five meter values, DC amps, DC volts, AC frequency, AC volts and AC amps, are
        /// separate descriptors with identical settings apart from the path. Reading one does not
        /// bring in the others, so a display needing all five must request all five properties.
        /// </summary>
        public static DataRefElement B738_dc_amp_value => new DataRefElement { DataRef = "laminar/B738/dc_amp_value", Units = "float", Description = "disp", Frequency = DefaultFrequency };
        public static DataRefElement B738_dc_volt_value => new DataRefElement { DataRef = "laminar/B738/dc_volt_value", Units = "float", Description = "disp", Frequency = DefaultFrequency };
        public static DataRefElement B738_ac_freq_value => new DataRefElement { DataRef = "laminar/B738/ac_freq_value", Units = "float", Description = "disp", Frequency = DefaultFrequency };
        public static DataRefElement B738_ac_volt_value => new DataRefElement { DataRef = "laminar/B738/ac_volt_value", Units = "float", Description = "disp", Frequency = DefaultFrequency };
        public static DataRefElement B738_ac_amp_value => new DataRefElement { DataRef = "laminar/B738/ac_amp_value", Units = "float", Description = "disp", Frequency = DefaultFrequency };
        /// <summary>
        /// Battery-discharge and TR-unit annunciators are declared "bool", in contrast to the float
        /// drive and standby-power annunciators a few entries earlier. Consumers converting raw
        /// values must branch on Units per entry.
        /// </summary>
        public static DataRefElement B738_annunciator_bat_discharge => new DataRefElement { DataRef = "laminar/B738/annunciator/bat_discharge", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_tr_unit => new DataRefElement { DataRef = "laminar/B738/annunciator/tr_unit", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// From here through airstair there are twelve door and hatch annunciators, all "bool" and
        /// "ann". They differ only in the last path segment, which matches the property name after
        /// the B738_annunciator_ prefix.
        /// </summary>
        public static DataRefElement B738_annunciator_equip_door => new DataRefElement { DataRef = "laminar/B738/annunciator/equip_door", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_fwd_entry => new DataRefElement { DataRef = "laminar/B738/annunciator/fwd_entry", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_aft_entry => new DataRefElement { DataRef = "laminar/B738/annunciator/aft_entry", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// The overwing entries list left aft before left fwd, and likewise on the right side.
        /// Order within this class carries no meaning, because each property is independent and
        /// reflection or name lookups do not depend on declaration order.
        /// </summary>
        public static DataRefElement B738_annunciator_left_aft_overwing => new DataRefElement { DataRef = "laminar/B738/annunciator/left_aft_overwing", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_left_fwd_overwing => new DataRefElement { DataRef = "laminar/B738/annunciator/left_fwd_overwing", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_right_aft_overwing => new DataRefElement { DataRef = "laminar/B738/annunciator/right_aft_overwing", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_right_fwd_overwing => new DataRefElement { DataRef = "laminar/B738/annunciator/right_fwd_overwing", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_aft_service => new DataRefElement { DataRef = "laminar/B738/annunciator/aft_service", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_fwd_service => new DataRefElement { DataRef = "laminar/B738/annunciator/fwd_service", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_aft_cargo => new DataRefElement { DataRef = "laminar/B738/annunciator/aft_cargo", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_fwd_cargo => new DataRefElement { DataRef = "laminar/B738/annunciator/fwd_cargo", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_airstair => new DataRefElement { DataRef = "laminar/B738/annunciator/airstair", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// The hydraulic pump switches come in pairs: engine-driven (hydro_pumps1/2) and electric
        /// (electric_hydro_pumps1/2). All four are "bool" switches. Suffixes 1 and 2 are kept
        /// exactly as in the path, so a loop building names from an index would produce these
        /// property names.
        /// </summary>
        public static DataRefElement B738_toggle_switch_hydro_pumps1_pos => new DataRefElement { DataRef = "laminar/B738/toggle_switch/hydro_pumps1_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_hydro_pumps2_pos => new DataRefElement { DataRef = "laminar/B738/toggle_switch/hydro_pumps2_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_electric_hydro_pumps1_pos => new DataRefElement { DataRef = "laminar/B738/toggle_switch/electric_hydro_pumps1_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_electric_hydro_pumps2_pos => new DataRefElement { DataRef = "laminar/B738/toggle_switch/electric_hydro_pumps2_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        /// <summary>
        /// The overheat and low-pressure annunciators use different suffix styles within the same
        /// system, _1/_2 for overheat and _a/_b for pressure. Name-building code cannot use one
        /// pattern for both.
        /// </summary>
        public static DataRefElement B738_annunciator_el_hyd_ovht_1 => new DataRefElement { DataRef = "laminar/B738/annunciator/el_hyd_ovht_1", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_el_hyd_ovht_2 => new DataRefElement { DataRef = "laminar/B738/annunciator/el_hyd_ovht_2", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_hyd_el_press_a => new DataRefElement { DataRef = "laminar/B738/annunciator/hyd_el_press_a", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_hyd_el_press_b => new DataRefElement { DataRef = "laminar/B738/annunciator/hyd_el_press_b", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// hyd_press_a/b differ from hyd_el_press_a/b above only by the "el" segment. Picking the
        /// wrong one silently gives a different light, because no check ties a descriptor to a
        /// panel position.
        /// </summary>
        public static DataRefElement B738_annunciator_hyd_press_a => new DataRefElement { DataRef = "laminar/B738/annunciator/hyd_press_a", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_hyd_press_b => new DataRefElement { DataRef = "laminar/B738/annunciator/hyd_press_b", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// Unlike the door and hydraulic annunciators, the wing and cowl anti-ice annunciators are
        /// all "float". A value here may be fractional, so treating it as on/off requires a
        /// threshold chosen by the consumer.
        /// </summary>
        public static DataRefElement B738_annunciator_wing_ice_on_L => new DataRefElement { DataRef = "laminar/B738/annunciator/wing_ice_on_L", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_wing_ice_on_R => new DataRefElement { DataRef = "laminar/B738/annunciator/wing_ice_on_R", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// The cowl entries are declared in the order on_1, ice_1, ice_2, on_2. Each is a separate
        /// path with no link between the "on" and plain variants other than the shared prefix.
        /// </summary>
        public static DataRefElement B738_annunciator_cowl_ice_on_1 => new DataRefElement { DataRef = "laminar/B738/annunciator/cowl_ice_on_1", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_cowl_ice_1 => new DataRefElement { DataRef = "laminar/B738/annunciator/cowl_ice_1", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_cowl_ice_2 => new DataRefElement { DataRef = "laminar/B738/annunciator/cowl_ice_2", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_cowl_ice_on_2 => new DataRefElement { DataRef = "laminar/B738/annunciator/cowl_ice_on_2", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// Engine and wing anti-ice switches sit under the ice/ path segment as "bool" switches,
        /// while their annunciators sit under annunciator/ as "float". A switch and its light can
        /// therefore need different value handling.
        /// </summary>
        public static DataRefElement B738_ice_eng1_heat_pos => new DataRefElement { DataRef = "laminar/B738/ice/eng1_heat_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_ice_eng2_heat_pos => new DataRefElement { DataRef = "laminar/B738/ice/eng2_heat_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_ice_wing_heat_pos => new DataRefElement { DataRef = "laminar/B738/ice/wing_heat_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        /// <summary>
        /// Window-heat annunciators and switches are split by side (l_side, r_side) and by forward
        /// pane (l_fwd, r_fwd) further down. Each of the four panes has one "ann" entry and one
        /// "sw" entry under ice/.
        /// </summary>
        public static DataRefElement B738_annunciator_window_heat_l_side => new DataRefElement { DataRef = "laminar/B738/annunciator/window_heat_l_side", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_window_heat_r_side => new DataRefElement { DataRef = "laminar/B738/annunciator/window_heat_r_side", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_ice_window_heat_l_side_pos => new DataRefElement { DataRef = "laminar/B738/ice/window_heat_l_side_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_ice_window_heat_r_side_pos => new DataRefElement { DataRef = "laminar/B738/ice/window_heat_r_side_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        /// <summary>
        /// The probe-heat switches for captain and first officer use the toggle_switch/ segment,
        /// not ice/ like the window-heat switches around them. Their property names keep that
        /// toggle_switch prefix accordingly.
        /// </summary>
        public static DataRefElement B738_toggle_switch_capt_probes_pos => new DataRefElement { DataRef = "laminar/B738/toggle_switch/capt_probes_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_fo_probes_pos => new DataRefElement { DataRef = "laminar/B738/toggle_switch/fo_probes_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_window_heat_l_fwd => new DataRefElement { DataRef = "laminar/B738/annunciator/window_heat_l_fwd", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_window_heat_r_fwd => new DataRefElement { DataRef = "laminar/B738/annunciator/window_heat_r_fwd", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_ice_window_heat_l_fwd_pos => new DataRefElement { DataRef = "laminar/B738/ice/window_heat_l_fwd_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_ice_window_heat_r_fwd_pos => new DataRefElement { DataRef = "laminar/B738/ice/window_heat_r_fwd_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        /// <summary>
        /// The pitot-off, window-overheat and AOA-off annunciators are all "bool". The overheat
        /// suffixes lf, ls, rf and rs pair left or right with forward or side, matching the
        /// window-heat switch pairs above.
        /// </summary>
        public static DataRefElement B738_annunciator_capt_pitot_off => new DataRefElement { DataRef = "laminar/B738/annunciator/capt_pitot_off", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_fo_pitot_off => new DataRefElement { DataRef = "laminar/B738/annunciator/fo_pitot_off", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_window_heat_ovht_lf => new DataRefElement { DataRef = "laminar/B738/annunciator/window_heat_ovht_lf", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_window_heat_ovht_ls => new DataRefElement { DataRef = "laminar/B738/annunciator/window_heat_ovht_ls", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_window_heat_ovht_rf => new DataRefElement { DataRef = "laminar/B738/annunciator/window_heat_ovht_rf", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_window_heat_ovht_rs => new DataRefElement { DataRef = "laminar/B738/annunciator/window_heat_ovht_rs", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_capt_aoa_off => new DataRefElement { DataRef = "laminar/B738/annunciator/capt_aoa_off", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_fo_aoa_off => new DataRefElement { DataRef = "laminar/B738/annunciator/fo_aoa_off", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// The air valve entries carry two different tags. air_valve_manual is a "float" "sw"
        /// entry, while air_valve_ctrl is "rot", the tag this file gives to rotary selectors that
        /// hold several positions in one float value.
        /// </summary>
        public static DataRefElement B738_toggle_switch_air_valve_manual => new DataRefElement { DataRef = "laminar/B738/toggle_switch/air_valve_manual", Units = "float", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_air_valve_ctrl => new DataRefElement { DataRef = "laminar/B738/toggle_switch/air_valve_ctrl", Units = "float", Description = "rot", Frequency = DefaultFrequency };
        /// <summary>
        /// Landing altitude uses the tag "display", spelled out, while other readouts use "disp".
        /// Code that filters descriptors by Description must match both spellings to catch every
        /// display entry.
        /// </summary>
        public static DataRefElement B738_pressurization_knobs_landing_alt => new DataRefElement { DataRef = "laminar/B738/pressurization/knobs/landing_alt", Units = "float", Description = "display", Frequency = DefaultFrequency };
        /// <summary>
        /// From the packs down to ram door open 2, the air-conditioning and pressurization
        /// annunciators are all "float" and "ann". This differs from the "bool" door and hydraulic
        /// annunciators earlier in the file.
        /// </summary>
        public static DataRefElement B738_annunciator_pack_left => new DataRefElement { DataRef = "laminar/B738/annunciator/pack_left", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_pack_right => new DataRefElement { DataRef = "laminar/B738/annunciator/pack_right", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_wing_body_ovht_left => new DataRefElement { DataRef = "laminar/B738/annunciator/wing_body_ovht_left", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_wing_body_ovht_right => new DataRefElement { DataRef = "laminar/B738/annunciator/wing_body_ovht_right", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_bleed_trip_1 => new DataRefElement { DataRef = "laminar/B738/annunciator/bleed_trip_1", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_bleed_trip_2 => new DataRefElement { DataRef = "laminar/B738/annunciator/bleed_trip_2", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// autofail, off_sched_descent, altn_press and manual_press are single entries with no
        /// left/right pair. dual_bleed and the ram doors return to numbered pairs.
        /// </summary>
        public static DataRefElement B738_annunciator_autofail => new DataRefElement { DataRef = "laminar/B738/annunciator/autofail", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_off_sched_descent => new DataRefElement { DataRef = "laminar/B738/annunciator/off_sched_descent", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_altn_press => new DataRefElement { DataRef = "laminar/B738/annunciator/altn_press", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_manual_press => new DataRefElement { DataRef = "laminar/B738/annunciator/manual_press", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_dual_bleed => new DataRefElement { DataRef = "laminar/B738/annunciator/dual_bleed", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_ram_door_open1 => new DataRefElement { DataRef = "laminar/B738/annunciator/ram_door_open1", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_ram_door_open2 => new DataRefElement { DataRef = "laminar/B738/annunciator/ram_door_open2", Units = "float", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// Bleed-air switches for engines 1 and 2 and for the APU are "bool". The APU entry follows
        /// the same path pattern as the other two, toggle_switch/bleed_air_apu_pos.
        /// </summary>
        public static DataRefElement B738_toggle_switch_bleed_air_1_pos => new DataRefElement { DataRef = "laminar/B738/toggle_switch/bleed_air_1_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_bleed_air_2_pos => new DataRefElement { DataRef = "laminar/B738/toggle_switch/bleed_air_2_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        /// <summary>
        /// The property name is B738_toggle_switchbleed_air_apu_pos, with no underscore after
        /// toggle_switch. Lookups by name must use that exact spelling; the DataRef string itself
        /// contains toggle_switch/bleed_air_apu_pos.
        /// </summary>
        public static DataRefElement B738_toggle_switchbleed_air_apu_pos => new DataRefElement { DataRef = "laminar/B738/toggle_switch/bleed_air_apu_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        /// <summary>
        /// The recirculation fan switches are "bool". The pack and isolation-valve switches that
        /// follow are "float", even though all carry the "sw" tag. A float switch can hold more
        /// than two positions, so it should not be read as on/off without checking.
        /// </summary>
        public static DataRefElement B738_air_l_recirc_fan_pos => new DataRefElement { DataRef = "laminar/B738/air/l_recirc_fan_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_air_r_recirc_fan_pos => new DataRefElement { DataRef = "laminar/B738/air/r_recirc_fan_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_air_l_pack_pos => new DataRefElement { DataRef = "laminar/B738/air/l_pack_pos", Units = "float", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_air_r_pack_pos => new DataRefElement { DataRef = "laminar/B738/air/r_pack_pos", Units = "float", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_air_isolation_valve_pos => new DataRefElement { DataRef = "laminar/B738/air/isolation_valve_pos", Units = "float", Description = "sw", Frequency = DefaultFrequency };
        /// <summary>
        /// Trim air returns to a "bool" switch. The temperature-source selector after it is a "rot"
        /// float like the other rotaries.
        /// </summary>
        public static DataRefElement B738_air_trim_air_pos => new DataRefElement { DataRef = "laminar/B738/air/trim_air_pos", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_air_temp_source => new DataRefElement { DataRef = "laminar/B738/toggle_switch/air_temp_source", Units = "float", Description = "rot", Frequency = DefaultFrequency };
        /// <summary>
        /// The three cabin-temperature controls are tagged "pot" and declared "float". They
        /// describe continuous positions rather than discrete switch steps. Their paths nest one
        /// level deeper (air/&lt;zone&gt;/rheostat) than the other air entries.
        /// </summary>
        public static DataRefElement B738_air_cont_cab_temp_rheostat => new DataRefElement { DataRef = "laminar/B738/air/cont_cab_temp/rheostat", Units = "float", Description = "pot", Frequency = DefaultFrequency };
        public static DataRefElement B738_air_fwd_cab_temp_rheostat => new DataRefElement { DataRef = "laminar/B738/air/fwd_cab_temp/rheostat", Units = "float", Description = "pot", Frequency = DefaultFrequency };
        public static DataRefElement B738_air_aft_cab_temp_rheostat => new DataRefElement { DataRef = "laminar/B738/air/aft_cab_temp/rheostat", Units = "float", Description = "pot", Frequency = DefaultFrequency };
        /// <summary>
        /// This entry's description is "SW" in upper case, while every other switch uses "sw". An
        /// ordinal, case-sensitive comparison on Description treats the two as different tags.
        /// </summary>
        public static DataRefElement B738_toggle_switch_vcr => new DataRefElement { DataRef = "laminar/B738/toggle_switch/vcr", Units = "float", Description = "SW", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_emer_exit => new DataRefElement { DataRef = "laminar/B738/annunciator/emer_exit", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_smoke => new DataRefElement { DataRef = "laminar/B738/annunciator/smoke", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// The right wiper is a "rot" selector under the switches/ segment. It is the only entry
        /// here using that path segment.
        /// </summary>
        public static DataRefElement B738_switches_right_wiper_pos => new DataRefElement { DataRef = "laminar/B738/switches/right_wiper_pos", Units = "float", Description = "rot", Frequency = DefaultFrequency };
        /// <summary>
        /// The seatbelt and no-smoking switches are "float" switches, so each can report more than
        /// two positions through one value.
        /// </summary>
        public static DataRefElement B738_toggle_switch_seatbelt_sign_pos => new DataRefElement { DataRef = "laminar/B738/toggle_switch/seatbelt_sign_pos", Units = "float", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_no_smoking_pos => new DataRefElement { DataRef = "laminar/B738/toggle_switch/no_smoking_pos", Units = "float", Description = "sw", Frequency = DefaultFrequency };
        /// <summary>
        /// Both the path and the property name use lower-case b738. The string is passed unchanged
        /// in DataRef, so the casing written here is what the descriptor carries.
        /// </summary>
        public static DataRefElement b738_fmodpack_play_seatbelt_no_smoke => new DataRefElement { DataRef = "laminar/b738/fmodpack/play_seatbelt_no_smoke", Units = "float", Description = "sw", Frequency = DefaultFrequency };
        /// <summary>
        /// The emergency exit lights and the equipment-cooling supply and exhaust switches are
        /// "bool" toggles under toggle_switch/.
        /// </summary>
        public static DataRefElement B738_toggle_switch_emer_exit_lights => new DataRefElement { DataRef = "laminar/B738/toggle_switch/emer_exit_lights", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_eq_cool_supply => new DataRefElement { DataRef = "laminar/B738/toggle_switch/eq_cool_supply", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_eq_cool_exhaust => new DataRefElement { DataRef = "laminar/B738/toggle_switch/eq_cool_exhaust", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        /// <summary>
        /// The ELT has one annunciator and one switch entry, both "bool". They are distinguished
        /// only by the annunciator/ and toggle_switch/ path segments.
        /// </summary>
        public static DataRefElement B738_annunciator_elt => new DataRefElement { DataRef = "laminar/B738/annunciator/elt", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_elt => new DataRefElement { DataRef = "laminar/B738/toggle_switch/elt", Units = "bool", Description = "sw", Frequency = DefaultFrequency };
        /// <summary>
        /// The left and right IRS mode selectors are "rot" floats. Each carries a knob position as
        /// a number rather than a set of separate on/off datarefs.
        /// </summary>
        public static DataRefElement B738_toggle_switch_irs_left => new DataRefElement { DataRef = "laminar/B738/toggle_switch/irs_left", Units = "float", Description = "rot", Frequency = DefaultFrequency };
        public static DataRefElement B738_toggle_switch_irs_right => new DataRefElement { DataRef = "laminar/B738/toggle_switch/irs_right", Units = "float", Description = "rot", Frequency = DefaultFrequency };
        /// <summary>
        /// The IRS status annunciators come in left/right pairs for align, on-DC and DC-fail, all
        /// "bool". The align-fail pair below follows a different path layout.
        /// </summary>
        public static DataRefElement B738_annunciator_irs_align_left => new DataRefElement { DataRef = "laminar/B738/annunciator/irs_align_left", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_irs_align_right => new DataRefElement { DataRef = "laminar/B738/annunciator/irs_align_right", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_irs_on_dc_left => new DataRefElement { DataRef = "laminar/B738/annunciator/irs_on_dc_left", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_irs_on_dc_right => new DataRefElement { DataRef = "laminar/B738/annunciator/irs_on_dc_right", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_irs_dc_fail_left => new DataRefElement { DataRef = "laminar/B738/annunciator/irs_dc_fail_left", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_irs_dc_fail_right => new DataRefElement { DataRef = "laminar/B738/annunciator/irs_dc_fail_right", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// For align fail, the path adds an irs/ segment after annunciator/, giving
        /// annunciator/irs/align_fail_left. The property name does not include that extra segment,
        /// so names here cannot be turned back into paths by replacing underscores.
        /// </summary>
        public static DataRefElement B738_annunciator_irs_align_fail_left => new DataRefElement { DataRef = "laminar/B738/annunciator/irs/align_fail_left", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        public static DataRefElement B738_annunciator_irs_align_fail_right => new DataRefElement { DataRef = "laminar/B738/annunciator/irs/align_fail_right", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
        /// <summary>
        /// The IRS display selector is a "rot" float. It is the last rotary before the IRS entry
        /// data.
        /// </summary>
        public static DataRefElement B738_toggle_switch_irs_dspl_sel => new DataRefElement { DataRef = "laminar/B738/toggle_switch/irs_dspl_sel", Units = "float", Description = "rot", Frequency = DefaultFrequency };
        /// <summary>
        /// This is the only StringDataRefElement in the file, and it sets no Units or Description.
        /// StringLenght (spelled as the member is named) is 24, a fixed length passed with the
        /// descriptor so the text value is handled as 24 characters.
        /// </summary>
        public static StringDataRefElement B738_irs_gps2_pos => new StringDataRefElement { DataRef = "laminar/B738/irs/gps2_pos", Frequency = DefaultFrequency, StringLenght = 24 };
        /// <summary>
        /// The seven irs_entry properties each address one element, [0] through [6], of the same
        /// array path. Reading all seven values means requesting seven separate descriptors, each
        /// built new on access with DefaultFrequency.
        /// </summary>
        public static DataRefElement B738_irs_entry0 => new DataRefElement { DataRef = "laminar/B738/irs_entry[0]", Units = "float", Description = "disp", Frequency = DefaultFrequency };
        public static DataRefElement B738_irs_entry1 => new DataRefElement { DataRef = "laminar/B738/irs_entry[1]", Units = "float", Description = "disp", Frequency = DefaultFrequency };
        public static DataRefElement B738_irs_entry2 => new DataRefElement { DataRef = "laminar/B738/irs_entry[2]", Units = "float", Description = "disp", Frequency = DefaultFrequency };
        public static DataRefElement B738_irs_entry3 => new DataRefElement { DataRef = "laminar/B738/irs_entry[3]", Units = "float", Description = "disp", Frequency = DefaultFrequency };
        public static DataRefElement B738_irs_entry4 => new DataRefElement { DataRef = "laminar/B738/irs_entry[4]", Units = "float", Description = "disp", Frequency = DefaultFrequency };
        public static DataRefElement B738_irs_entry5 => new DataRefElement { DataRef = "laminar/B738/irs_entry[5]", Units = "float", Description = "disp", Frequency = DefaultFrequency };
        /// <summary>
        /// Index 6 is the highest one declared. No property here covers the array as a whole, so
        /// any element beyond [6] would need a new property in the same form.
        /// </summary>
        public static DataRefElement B738_irs_entry6 => new DataRefElement { DataRef = "laminar/B738/irs_entry[6]", Units = "float", Description = "disp", Frequency = DefaultFrequency };

    }
}
