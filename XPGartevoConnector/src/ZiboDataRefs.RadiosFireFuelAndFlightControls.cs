/*
 * Catalogues cockpit datarefs for radio tuning panels, fire protection, lights, engine start,
 * fuel, flight controls and electrical power. Each is a static getter returning a new
 * DataRefElement that carries the simulator path, a Units hint, a Description and
 * DefaultFrequency. Callers pass these elements to XPlaneConnector.Subscribe, which writes its own
 * frequency argument over Frequency, or to SetDataRefValue, which uses only the path. Through that
 * connector every value travels as a 4-byte float, so Units decides only how a consumer reads it.
 * No getter shares state with another, so reading one property twice yields two independent
 * elements.
 */
using System.Collections.Concurrent;
using XPGartevoConnector;

namespace XPGartevoConnector
{
    public sealed partial class ZiboDataRefs
    {        
        /// <summary>
        /// Each getter builds a new DataRefElement on every read, so changes made to a returned
        /// element never reach later reads. Keep the DataRef path string exactly as the simulator
        /// publishes it, because the property name is only a label for code.
        /// </summary>
        public static DataRefElement B738_comm_rtp_L_vhf_2_status
        {
            get
            {
                // Every entry in this class uses DefaultFrequency, so changing that one value
                // changes the polling rate of all these references together. To poll a single
                // reference at a different rate, set its own Frequency value here.
                return new DataRefElement() { DataRef = "laminar/B738/comm/rtp_L/vhf_2_status", Units = "bool", Description = "led", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The property name is the path with the laminar prefix dropped and slashes turned into
        /// underscores. The reverse mapping is ambiguous, because path segments contain underscores
        /// too, so read DataRef rather than rebuild the path from the name.
        /// </summary>
        public static DataRefElement B738_comm_rtp_L_vhf_3_status
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/comm/rtp_L/vhf_3_status", Units = "bool", Description = "led", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// A "bool" led such as this still arrives through ReceiveLoop as a float, so a consumer
        /// converts it, for example treating 1.0f as lit and 0.0f as dark.
        /// </summary>
        public static DataRefElement B738_comm_rtp_R_vhf_1_status
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/comm/rtp_R/vhf_1_status", Units = "bool", Description = "led", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// Reading this property twice gives two separate elements, each with its own Frequency and
        /// IsInitialized flag, and each updated on its own once subscribed.
        /// </summary>
        public static DataRefElement B738_comm_rtp_R_vhf_2_status
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/comm/rtp_R/vhf_2_status", Units = "bool", Description = "led", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The R panel entries differ from the L and D entries only in the rtp_R path segment.
        /// Copying an entry for another panel means changing that segment inside the DataRef
        /// string, because the property name never feeds the path.
        /// </summary>
        public static DataRefElement B738_comm_rtp_R_vhf_3_status
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/comm/rtp_R/vhf_3_status", Units = "bool", Description = "led", Frequency = DefaultFrequency };
            }
        }


        /// <summary>
        /// The rtp_L, rtp_R and rtp_D groups follow one pattern: the same vhf_1 to vhf_3 status
        /// leds, repeated once for each panel. A new panel needs all three entries added to match.
        /// </summary>
        public static DataRefElement B738_comm_rtp_D_vhf_1_status
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/comm/rtp_D/vhf_1_status", Units = "bool", Description = "led", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// SetDataRefValue takes only DataRef from an element, so Units, Description and Frequency
        /// play no part in writes to this or any other entry here.
        /// </summary>
        public static DataRefElement B738_comm_rtp_D_vhf_2_status
        {
            get
            {
                // The Description "led" names the kind of output, not a range; the only type
                // information is the Units value "bool".
                return new DataRefElement() { DataRef = "laminar/B738/comm/rtp_D/vhf_2_status", Units = "bool", Description = "led", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_comm_rtp_D_vhf_3_status
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/comm/rtp_D/vhf_3_status", Units = "bool", Description = "led", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The three com3 standby entries split one frequency into a DATA flag and separate MHz and
        /// kHz display values. A display therefore needs both numeric elements, each subscribed on
        /// its own.
        /// </summary>
        public static DataRefElement B738_comm_com3_stdby_freq_data
        {
            get
            {
                // The Units value "bool" is a hint to the consumer about how to read the value. It
                // does not restrict what the simulator sends.
                return new DataRefElement() { DataRef = "laminar/B738/comm/com3/stdby_freq_data", Units = "bool", Description = "DATA", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The kHz and MHz values are separate subscriptions whose handlers fire one at a time as
        /// pairs are decoded. A combined display may briefly show a new part beside an old one.
        /// </summary>
        public static DataRefElement B738_comm_com3_stdby_freq_kHz
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/comm/com3/stdby_freq_kHz", Units = "float", Description = "display", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// Units "float" means the display number may carry a fraction, and the receive path hands
        /// it on without rounding.
        /// </summary>
        public static DataRefElement B738_comm_com3_stdby_freq_MHz
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/comm/com3/stdby_freq_MHz", Units = "float", Description = "display", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The offside tuning leds come as one entry per panel, in the same L, R and D order as the
        /// vhf status leds above.
        /// </summary>
        public static DataRefElement B738_comm_rtp_L_offside_tuning_status
        {
            get
            {
                // Like the vhf leds, this "bool" entry is written as 0f or 1f when passed to
                // SetDataRefValue, since that method always sends a float.
                return new DataRefElement() { DataRef = "laminar/B738/comm/rtp_L/offside_tuning_status", Units = "bool", Description = "led", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_comm_rtp_R_offside_tuning_status
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/comm/rtp_R/offside_tuning_status", Units = "bool", Description = "led", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_comm_rtp_D_offside_tuning_status
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/comm/rtp_D/offside_tuning_status", Units = "bool", Description = "led", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The active frequency entries repeat the standby trio with act_freq in place of
        /// stdby_freq, so a display of both frequencies needs six subscriptions.
        /// </summary>
        public static DataRefElement B738_comm_com3_act_freq_data
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/comm/com3/act_freq_data", Units = "bool", Description = "DATA", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_comm_com3_act_freq_kHz
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/comm/com3/act_freq_kHz", Units = "float", Description = "display", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// As with standby, MHz and kHz are separate paths, and neither getter knows about the
        /// other.
        /// </summary>
        public static DataRefElement B738_comm_com3_act_freq_MHz
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/comm/com3/act_freq_MHz", Units = "float", Description = "display", Frequency = DefaultFrequency };
            }
        }


        /// <summary>
        /// The fire panel entries below are declared as "float" even where the lamp is only on or
        /// off. A consumer that tests for on should compare against zero rather than expect exactly
        /// 1.
        /// </summary>
        public static DataRefElement B738_toggle_switch_fire_test
        {
            get
            {
                // The fire test entry is a switch, not a lamp, yet it shares the float Units and
                // SW description of the lamps after it; no positions are recorded for it.
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/fire_test", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// Each lamp has its own element, so a panel of lamps needs one Subscribe call per entry,
        /// and each call sends its own RREF request once the connector is started.
        /// </summary>
        public static DataRefElement B738_annunciator_wheel_well_fire
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/wheel_well_fire", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The description SW is shared by lamps and switches throughout this group, so it cannot
        /// tell a consumer which entries are outputs and which are inputs.
        /// </summary>
        public static DataRefElement B738_annunciator_fire_fault_inop
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/fire_fault_inop", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The APU fire lamp sits beside the engine1 and engine2 fire lamps; picking a lamp by
        /// engine number means choosing the path that carries that digit.
        /// </summary>
        public static DataRefElement B738_annunciator_apu_fire
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/apu_fire", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_engine1_fire
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/engine1_fire", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_engine2_fire
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/engine2_fire", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// Overheat and fire lamps come on separate paths, so an output meant to show either state
        /// has to combine two subscriptions.
        /// </summary>
        public static DataRefElement B738_annunciator_engine1_ovht
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/engine1_ovht", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_engine2_ovht
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/engine2_ovht", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// Bottle discharge lamps exist for the left, right and APU bottles, one path each, with l_
        /// and r_ prefixes for the sides.
        /// </summary>
        public static DataRefElement B738_annunciator_l_bottle_discharge
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/l_bottle_discharge", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_r_bottle_discharge
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/r_bottle_discharge", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_apu_bottle_discharge
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/apu_bottle_discharge", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The extinguisher circuit annunciators come as one entry each for the APU, left and
        /// right.
        /// </summary>
        public static DataRefElement B738_annunciator_extinguisher_circuit_annun_apu
        {
            get
            {
                // The suffix spells apu, left and right in full, unlike the l_ and r_ prefixes of
                // the bottle entries, so paths built from a side name must follow each group's own
                // spelling.
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/extinguisher_circuit_annun_apu", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_extinguisher_circuit_annun_left
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/extinguisher_circuit_annun_left", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_extinguisher_circuit_annun_right
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/extinguisher_circuit_annun_right", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The ext_switch/pos_arm entries reflect the arm position of each fire handle. Engine 1,
        /// engine 2 and the APU each need their own entry.
        /// </summary>
        public static DataRefElement B738_fire_engine01_ext_switch_pos_arm
        {
            get
            {
                // The engine01 and engine02 segments use two digits, unlike engine1 and engine2 in
                // the annunciator paths, so one engine number cannot be pasted into both styles
                // unchanged.
                return new DataRefElement() { DataRef = "laminar/B738/fire/engine01/ext_switch/pos_arm", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_fire_engine02_ext_switch_pos_arm
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/fire/engine02/ext_switch/pos_arm", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_fire_apu_ext_switch_pos_arm
        {
            get
            {
                // The APU handle sits under fire/apu rather than under a numbered engine segment.
                return new DataRefElement() { DataRef = "laminar/B738/fire/apu/ext_switch/pos_arm", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_knob_transponder_pos
        {
            get
            {
                // The description gives the knob range as 0 to 5, six detents in all. Hardware
                // with fewer positions must map onto this range.
                return new DataRefElement() { DataRef = "laminar/B738/knob/transponder_pos", Units = "float", Description = "ROT 0 to 5", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_transponder_indicators_xpond_fail
        {
            get
            {
                // An empty Description means no range or meaning is recorded for this reference in
                // the catalogue.
                return new DataRefElement() { DataRef = "laminar/B738/transponder/indicators/xpond_fail", Units = "bool", Description = "", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// Both transponder switch entries carry an empty description, so nothing beyond Units
        /// "bool" records their positions.
        /// </summary>
        public static DataRefElement B738_switch_xpndr_atc_pos
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/switch/xpndr_atc_pos", Units = "bool", Description = "", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_switch_xpndr_alt_pos
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/switch/xpndr_alt_pos", Units = "bool", Description = "", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The retractable landing lights are declared as "float", while the fixed landing lights
        /// below are declared as "bool". Code that drives both should not treat them with the same
        /// type.
        /// </summary>
        public static DataRefElement B738_switch_land_lights_ret_left_pos
        {
            get
            {
                // A write to this switch sends a float through SetDataRefValue whatever the Units
                // say, so the float or bool label changes only how readings are interpreted.
                return new DataRefElement() { DataRef = "laminar/B738/switch/land_lights_ret_left_pos", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_switch_land_lights_ret_right_pos
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/switch/land_lights_ret_right_pos", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_switch_land_lights_left_pos
        {
            get
            {
                // Declared "bool", so the readings a consumer expects are 0.0f and 1.0f, although
                // the receive path passes on whatever float arrives.
                return new DataRefElement() { DataRef = "laminar/B738/switch/land_lights_left_pos", Units = "bool", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_switch_land_lights_right_pos
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/switch/land_lights_right_pos", Units = "bool", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The runway turnoff lights split into left and right like the landing lights, but they
        /// live under toggle_switch rather than switch.
        /// </summary>
        public static DataRefElement B738_toggle_switch_rwy_light_left
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/rwy_light_left", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_toggle_switch_rwy_light_right
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/rwy_light_right", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The name ends in brightness_pos and the entry is declared "float", so a consumer should
        /// not assume that it has only two positions.
        /// </summary>
        public static DataRefElement B738_toggle_switch_taxi_light_brightness_pos
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/taxi_light_brightness_pos", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_toggle_switch_logo_light
        {
            get
            {
                // The logo, wing and wheel lights are each a single "bool" switch entry with no
                // separate left and right paths.
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/logo_light", Units = "bool", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_toggle_switch_wing_light
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/wing_light", Units = "bool", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_toggle_switch_wheel_light
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/wheel_light", Units = "bool", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The beacon entry uses a sim/ path rather than a laminar/B738 path. It still goes through
        /// the same DataRefElement shape.
        /// </summary>
        public static DataRefElement sim_cockpit_electrical_beacon_lights_on
        {
            get
            {
                // Changing this path to follow the laminar/B738 form would request a different
                // dataref, since the simulator matches the path string exactly.
                return new DataRefElement() { DataRef = "sim/cockpit/electrical/beacon_lights_on", Units = "bool", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_toggle_switch_position_light_pos
        {
            get
            {
                // Unlike most of the light switches around it, the position light entry is
                // "float", which leaves room for more than two positions.
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/position_light_pos", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// Because this is a spring-loaded switch, a written value may return on its own. Hardware
        /// should not assume that a written value stays in place.
        /// </summary>
        public static DataRefElement B738_spring_toggle_switch_APU_start_pos
        {
            get
            {
                // CheckSubscriptions only asks again for silent subscriptions and never restores
                // written values, so a return of the switch shows up only as a new reading.
                return new DataRefElement() { DataRef = "laminar/B738/spring_toggle_switch/APU_start_pos", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_toggle_switch_eng_start_source
        {
            get
            {
                // The engine start source is a float switch with no recorded positions.
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/eng_start_source", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_air_engine1_starter_valve
        {
            get
            {
                // The starter valve entries are per engine, under air/engine1 and air/engine2.
                return new DataRefElement() { DataRef = "laminar/B738/air/engine1/starter_valve", Units = "float", Description = "engine starting", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// This single starter entry sits alongside the per-engine starter1 and starter2 entries
        /// that follow.
        /// </summary>
        public static DataRefElement B738_engine_starter
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/engine/starter", Units = "float", Description = "eng starter", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// Each engine has two position references, pos and pos2, both declared as "float" with the
        /// description "rot". A rotary starter knob may need both to be kept in step.
        /// </summary>
        public static DataRefElement B738_engine_starter1_pos
        {
            get
            {
                // pos and pos2 have distinct paths, so each needs its own Subscribe call and its
                // own write.
                return new DataRefElement() { DataRef = "laminar/B738/engine/starter1_pos", Units = "float", Description = "rot", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_engine_starter1_pos2
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/engine/starter1_pos2", Units = "float", Description = "rot", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// Engine 2 mirrors engine 1: starter valve, pos and pos2 follow in the same order.
        /// </summary>
        public static DataRefElement B738_air_engine2_starter_valve
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/air/engine2/starter_valve", Units = "float", Description = "engine starting", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_engine_starter2_pos
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/engine/starter2_pos", Units = "float", Description = "rot", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_engine_starter2_pos2
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/engine/starter2_pos2", Units = "float", Description = "rot", Frequency = DefaultFrequency };
            }
        }


        /// <summary>
        /// The low fuel pressure annunciators come as pairs, c1/c2, l1/l2 and r1/r2, one pair per
        /// tank. Adding a tank means adding a pair.
        /// </summary>
        public static DataRefElement B738_annunciator_low_fuel_press_c1
        {
            get
            {
                // The letter c, l or r picks the tank and the trailing digit picks the member of
                // the pair; both appear only inside the path string.
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/low_fuel_press_c1", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_low_fuel_press_c2
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/low_fuel_press_c2", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_low_fuel_press_l1
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/low_fuel_press_l1", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_low_fuel_press_l2
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/low_fuel_press_l2", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_low_fuel_press_r1
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/low_fuel_press_r1", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_low_fuel_press_r2
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/low_fuel_press_r2", Units = "float", Description = "SW", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The bypass filter lamps are numbered 1 and 2 in the path and declared "bool" with the
        /// description ANN.
        /// </summary>
        public static DataRefElement B738_annunciator_bypass_filter_1
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/bypass_filter_1", Units = "bool", Description = "ANN", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_bypass_filter_2
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/bypass_filter_2", Units = "bool", Description = "ANN", Frequency = DefaultFrequency };
            }
        }
        

        public static DataRefElement B738_toggle_switch_dspl_ctrl_pnl
        {
            get
            {
                // The three-position source switch uses -1 for ALL ON1, 0 for AUTO and 1 for ALL
                // ON2. A two-position hardware switch can reach only two of these values. For
                // example, hardware that sends 0 or 1 never selects ALL ON1.
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/dspl_ctrl_pnl", Units = "float", Description = "ALL ON1 = -1; AUTO = 0; ALL ON2 = 1", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// This entry uses the same -1, 0, 1 encoding as dspl_ctrl_pnl.
        /// </summary>
        public static DataRefElement B738_toggle_switch_fmc_source
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/fmc_source", Units = "float", Description = "ALL ON1 = -1; AUTO = 0; ALL ON2 = 1", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// Same encoding as the other source switches: writing ALL ON1 sends -1.0f, which
        /// SetDataRefValue passes on unchanged.
        /// </summary>
        public static DataRefElement B738_toggle_switch_irs_source
        {
            get 
            { 
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/irs_source", Units = "float", Description = "ALL ON1 = -1; AUTO = 0; ALL ON2 = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_toggle_switch_vhf_nav_source
        {
            get 
            { 
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/vhf_nav_source", Units = "float", Description = "ALL ON1 = -1; AUTO = 0; ALL ON2 = 1", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// dspl_source is the last of the source switches that share the -1, 0, 1 encoding.
        /// </summary>
        public static DataRefElement B738_toggle_switch_dspl_source
        {
            get 
            { 
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/dspl_source", Units = "float", Description = "ALL ON1 = -1; AUTO = 0; ALL ON2 = 1", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The fuel pump switches are declared as "bool", with 0 for OFF and 1 for ON. There are
        /// two entries per tank: lft, rgt and ctr.
        /// </summary>
        public static DataRefElement B738_fuel_fuel_tank_pos_lft1
        {
            get 
            { 
                // Values arrive as floats through RREF; the OFF and ON mapping in Description is
                // for people, and nothing in this class reads it.
                return new DataRefElement() { DataRef = "laminar/B738/fuel/fuel_tank_pos_lft1", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_fuel_fuel_tank_pos_lft2
        {
            get 
            { 
                return new DataRefElement() { DataRef = "laminar/B738/fuel/fuel_tank_pos_lft2", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_fuel_fuel_tank_pos_rgt1
        {
            get 
            { 
                return new DataRefElement() { DataRef = "laminar/B738/fuel/fuel_tank_pos_rgt1", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_fuel_fuel_tank_pos_rgt2
        {
            get 
            { 
                return new DataRefElement() { DataRef = "laminar/B738/fuel/fuel_tank_pos_rgt2", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_fuel_fuel_tank_pos_ctr1
        {
            get 
            { 
                // ctr1 and ctr2 complete the pump pairs alongside the lft and rgt entries above.
                return new DataRefElement() { DataRef = "laminar/B738/fuel/fuel_tank_pos_ctr1", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_fuel_fuel_tank_pos_ctr2
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/fuel/fuel_tank_pos_ctr2", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }


        public static DataRefElement B738_knobs_cross_feed_pos
        {
            get
            {
                // The knob is "bool" with OFF 0 and ON 1, while the valve entry below is "float"
                // with no recorded range.
                return new DataRefElement() { DataRef = "laminar/B738/knobs/cross_feed_pos", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }
        
        
        /// <summary>
        /// This is the valve state, which is separate from the cross feed knob position above.
        /// Reading the knob alone does not show where the valve is.
        /// </summary>
        public static DataRefElement B738_fuel_cross_feed_valve
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/fuel/cross_feed_valve", Units = "float", Description = "", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_crossfeed
        {
            get
            {
                // This annunciator has three levels: 0 for off, 0.5 for normal and 1 for bright.
                // An on/off lamp output should treat any value above 0 as lit. For example, both
                // 0.5 and 1 mean lit.
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/crossfeed", Units = "float", Description = "OFF = 0; Normal = 0.5; Bright = 1", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The spar valve entries carry no recorded range. Each engine valve is paired with its own
        /// closed annunciator below.
        /// </summary>
        public static DataRefElement B738_engine_spar1_valve
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/engine/spar1_valve", Units = "float", Description = "", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_engine_spar2_valve
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/engine/spar2_valve", Units = "float", Description = "", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The eng valve closed lamps sit beside the spar valve closed lamps further on, so each
        /// engine has two closed lamps on separate paths.
        /// </summary>
        public static DataRefElement B738_annunciator_eng1_valve_closed
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/eng1_valve_closed", Units = "float", Description = "", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_eng2_valve_closed
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/eng2_valve_closed", Units = "float", Description = "", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_spar1_valve_closed
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/spar1_valve_closed", Units = "float", Description = "", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_spar2_valve_closed
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/spar2_valve_closed", Units = "float", Description = "", Frequency = DefaultFrequency };
            }
        }


        public static DataRefElement B738_toggle_switch_yaw_dumper_pos
        {
            get
            {
                // The laminar toggle, the sim/ state entry and the annunciator are three paths, so
                // subscribing one never delivers the values of the others.
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/yaw_dumper_pos", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement sim_cockpit_switches_yaw_damper_on
        {
            get
            {
                // This yaw damper entry uses a sim/ path, alongside the laminar toggle entry above
                // and the annunciator below. All three use 0 for OFF and 1 for ON.
                return new DataRefElement() { DataRef = "sim/cockpit/switches/yaw_damper_on", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_yaw_damp
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/yaw_damp", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_switches_spoiler_A_pos
        {
            get
            {
                // Each spoiler switch has a cover entry further on, and switch and cover are
                // subscribed separately.
                return new DataRefElement() { DataRef = "laminar/B738/switches/spoiler_A_pos", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_switches_spoiler_B_pos
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/switches/spoiler_B_pos", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        /// <summary>
        /// The cover entries are separate from the switch entries they guard. Each spoiler and
        /// flight-control switch has its own cover reference.
        /// </summary>
        public static DataRefElement B738_switches_spoiler_A_cover_pos
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/switches/spoiler_A_cover_pos", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_switches_spoiler_B_cover_pos
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/switches/spoiler_B_cover_pos", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_switches_flt_ctr_A_cover_pos
        {
            get
            {
                // For the cover, 1 means DN and 0 means MID.
                return new DataRefElement() { DataRef = "laminar/B738/switches/flt_ctr_A_cover_pos", Units = "bool", Description = "DN = 1; MID = 0", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_switches_flt_ctr_A_pos
        {
            get
            {
                // This is a three-position switch: 1 is DN, 0 is MID and -1 is UP, which is why it
                // is declared as "float" while its cover is declared as "bool".
                return new DataRefElement() { DataRef = "laminar/B738/switches/flt_ctr_A_pos", Units = "float", Description = "DN = 1; MID = 0 UP = -1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_switches_flt_ctr_B_cover_pos
        {
            get
            {
                // Same cover encoding as flt_ctr_A: 1 for DN and 0 for MID.
                return new DataRefElement() { DataRef = "laminar/B738/switches/flt_ctr_B_cover_pos", Units = "bool", Description = "DN = 1; MID = 0", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_switches_flt_ctr_B_pos
        {
            get
            {
                // B matches A as a three-position float switch, so -1 is a real position here.
                return new DataRefElement() { DataRef = "laminar/B738/switches/flt_ctr_B_pos", Units = "float", Description = "DN = 1; MID = 0 UP = -1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_std_rud_on
        {
            get
            {
                // The standby rudder lamp is declared "bool"; the hydraulic standby rudder lamp
                // follows as a separate path.
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/std_rud_on", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_hyd_stdby_rud
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/hyd_stdby_rud", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }


        public static DataRefElement B738_annunciator_feel_diff_press
        {
            get
            {
                // Declared "bool" with 0 and 1, unlike the auto slat lamp below, whose ON is any
                // value above 0.
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/feel_diff_press", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_auto_slat_fail
        {
            get
            {
                // Any value above 0 counts as ON here, so a consumer should compare with greater
                // than 0 rather than test for equality with 1.
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/auto_slat_fail", Units = "float", Description = "OFF = 0; ON > 0", Frequency = DefaultFrequency };
            }
        }


        public static DataRefElement B738_annunciator_hyd_A_rud
        {
            get
            {
                // The hydraulic A and B rudder lamps share the auto slat encoding: 0 is off and
                // anything above 0 is on, so 0.5 also counts as on.
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/hyd_A_rud", Units = "float", Description = "OFF = 0; ON > 0", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_hyd_B_rud
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/hyd_B_rud", Units = "float", Description = "OFF = 0; ON > 0", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_toggle_switch_alt_flaps_ctrl
        {
            get
            {
                // This entry is declared as "int", and any positive value counts as ON.
                return new DataRefElement() { DataRef = "laminar/B738/toggle_switch/alt_flaps_ctrl", Units = "int", Description = "OFF = 0; ON > 0", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_switches_alt_flaps_cover_pos
        {
            get
            {
                // The three alt flaps entries use three Units: the control is "int", this cover is
                // "float" and the switch after it is "bool". All three are read back as floats.
                return new DataRefElement() { DataRef = "laminar/B738/switches/alt_flaps_cover_pos", Units = "float", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_switches_alt_flaps_pos
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/switches/alt_flaps_pos", Units = "bool", Description = "OFF = 0; ON = 1", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_switches_left_wiper_pos
        {
            get
            {
                // This entry holds the rotary position as an integer, with no range recorded.
                return new DataRefElement() { DataRef = "laminar/B738/switches/left_wiper_pos", Units = "int", Description = "rot pos", Frequency = DefaultFrequency };
            }
        }


        public static DataRefElement B738_electrical_gen1_pos
        {
            get
            {
                // The generator and source switch entries below are all declared as "int" and hold
                // a switch position.
                return new DataRefElement() { DataRef = "laminar/B738/electrical/gen1_pos", Units = "int", Description = "sw pos", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_electrical_gen2_pos
        {
            get
            {
                // An "int" entry still arrives as a float, so a consumer converts it, for example
                // 2.0f to 2, before comparing switch positions.
                return new DataRefElement() { DataRef = "laminar/B738/electrical/gen2_pos", Units = "int", Description = "sw pos", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_electrical_apu_gen1_pos
        {
            get
            {
                // The APU generator has two switch entries, apu_gen1 and apu_gen2, alongside the
                // engine generators.
                return new DataRefElement() { DataRef = "laminar/B738/electrical/apu_gen1_pos", Units = "int", Description = "sw pos", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_electrical_apu_gen2_pos
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/electrical/apu_gen2_pos", Units = "int", Description = "sw pos", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_electrical_gpu_pos
        {
            get
            {
                // Ground power has a single switch entry, gpu_pos.
                return new DataRefElement() { DataRef = "laminar/B738/electrical/gpu_pos", Units = "int", Description = "sw pos", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement sim_cockpit2_electrical_cross_tie
        {
            get
            {
                // The cross tie entry uses a sim/cockpit2 path, unlike the laminar/B738 electrical
                // entries around it.
                return new DataRefElement() { DataRef = "sim/cockpit2/electrical/cross_tie", Units = "int", Description = "sw pos", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_gen_off_bus1
        {
            get
            {
                // The electrical annunciators from here down are declared as "bool" and come as 1
                // and 2 pairs per side, except for the APU and ground power entries.
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/gen_off_bus1", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_gen_off_bus2
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/gen_off_bus2", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_source_off1
        {
            get
            {
                // source_off1 and source_off2 follow the same side numbering as the gen_off_bus
                // lamps.
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/source_off1", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_source_off2
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/source_off2", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_trans_bus_off1
        {
            get
            {
                // The transfer bus off lamps complete the numbered pairs.
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/trans_bus_off1", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_trans_bus_off2
        {
            get
            {
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/trans_bus_off2", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_apu_gen_off_bus
        {
            get
            {
                // The APU generator lamp has one entry, with no side number in its path.
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/apu_gen_off_bus", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
            }
        }

        public static DataRefElement B738_annunciator_ground_power_avail
        {
            get
            {
                // Ground power available is the last lamp in the group, declared "bool" like the
                // others.
                return new DataRefElement() { DataRef = "laminar/B738/annunciator/ground_power_avail", Units = "bool", Description = "ann", Frequency = DefaultFrequency };
            }
        }


    }
}
