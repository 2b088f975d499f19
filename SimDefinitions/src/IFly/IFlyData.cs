/*
 * Defines one flat, fixed-layout value type that mirrors a block of unmanaged memory holding
 * cockpit switch, light, selector, pointer and display states, so the marshaler can copy that
 * block into managed fields in one step. The struct has no methods and no logic: its meaning lies
 * entirely in the order, type and array size of each field, which together fix every byte offset.
 * The System.Runtime.InteropServices attributes control that layout, and each array marked
 * ByValArray is stored inline in the block rather than as a pointer. Any code reading or writing
 * the block depends on these offsets staying exactly as declared.
 */
using System.Runtime.InteropServices;

namespace SimDefinitions.IFly
{
    /// <summary>
    /// Sequential keeps fields in declaration order in the unmanaged layout, and Pack = 8 aligns
    /// each field to the smaller of its own alignment and 8 bytes: bytes and byte arrays need no
    /// alignment, ints sit on 4-byte boundaries and doubles on 8-byte boundaries, with padding
    /// inserted before them. Adding, removing, reordering or retyping any field moves every later
    /// offset. Marshal.SizeOf of this type gives the unmanaged size the layout requires. A
    /// default(IFlyData) has every array field null, so any code reading arrays from an instance
    /// the marshaler did not fill must check for null first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct IFlyData
    {
        /// <summary>
        /// The three leading ints occupy offsets 0, 4 and 8 with no padding, because each already
        /// falls on a 4-byte boundary; the first byte field therefore starts at offset 12.
        /// </summary>
        public int iFly737MAX_STATE;
        public int Aircraft_Model;
        public int Tick18;
        /// <summary>
        /// From here down to Compass_Light_Switch_Status is a run of 42 single-byte fields at
        /// offsets 12 through 53, packed with no gaps. Each holds whatever raw byte the source
        /// wrote; nothing here checks ranges or maps values to enums, so interpretation is left to
        /// the consumer.
        /// </summary>
        public byte UNITstyle;
        public byte Lights_Test_Status;
        public byte Landing_Light_1_Switch_Status;
        public byte Landing_Light_2_Switch_Status;
        public byte Runway_Turnoff_Light_1_Switch_Status;
        public byte Runway_Turnoff_Light_2_Switch_Status;
        public byte Taxi_Light_Switch_Status;
        public byte Logo_Light_Switch_Status;
        public byte Position_Light_Switch_Status;
        public byte Anti_Collision_Light_Switch_Status;
        public byte Wing_Light_Switch_Status;
        public byte Wheel_Well_Light_Switch_Status;
        /// <summary>
        /// Field names play no part in the sequential layout, so renaming a field such as this one
        /// leaves every offset unchanged, whereas changing its type or position does not.
        /// </summary>
        public byte AutoOffTaxiLlight;
        public byte LandingLlightAlternateFlash;
        public byte Dome_Light_Switch_Status;
        public byte Emergency_Light_Switch_Status;
        public byte NOT_ARMED_Light_Status;
        public byte No_Smoking_Switch_Status;
        public byte Fasten_Belts_Switch_Status;
        public byte Attendant_Call_Switch_Status;
        public byte Ground_Call_Switch_Status;
        public byte EQUIP_Light_Status;
        public byte FWD_ENTRY_Light_Status;
        public byte AFT_ENTRY_Light_Status;
        public byte FWD_SERVICE_Light_Status;
        public byte AFT_SERVICE_Light_Status;
        public byte FWD_CARGO_Light_Status;
        public byte AFT_CARGO_Light_Status;
        public byte LEFT_FWD_OVERWING_Light_Status;
        public byte LEFT_AFT_OVERWING_Light_Status;
        public byte RIGHT_FWD_OVERWING_Light_Status;
        public byte RIGHT_AFT_OVERWING_Light_Status;
        public byte LEFT_MID_EXIT_Light_Status;
        public byte RIGHT_MID_EXIT_Light_Status;
        public byte AIRSTAIR_Light_Status;
        public byte CAPT_Main_Panel_Light_Switch_Status;
        public byte FO_Main_Panel_Light_Switch_Status;
        public byte Main_Background_Panel_Light_Switch_Status;
        public byte AFDS_Flood_Panel_Light_Switch_Status;
        public byte Aft_Electronics_Flood_Light_Switch_Status;
        public byte Aft_Electronics_Panel_Light_Switch_Status;
        public byte Compass_Light_Switch_Status;
        /// <summary>
        /// The first double follows the 42-byte run that ends at offset 53, so the next free offset
        /// 54 is rounded up to 56 under Pack = 8, leaving 2 padding bytes; the value fills offsets
        /// 56 to 63. Moving a byte field across this line changes that padding and every offset
        /// below it.
        /// </summary>
        public double Oxygen_Pointer_Status;
        /// <summary>
        /// Ten single-byte fields follow the double, at offsets 64 through 73.
        /// </summary>
        public byte Oxygen_Switch_Status;
        public byte PASS_OXY_ON_Light_Status;
        public byte ELT_Switch_Status;
        public byte ELT_Light_Status;
        public byte CB_Light_Control_Status;
        public byte OVHT_Panel_Light_Control_Status;
        public byte Door_Lock_Selector_Status;
        public byte AUTO_UNLK_Light_Status;
        public byte LOCK_FAIL_Light_Status;
        public byte Air_Temperature_Source_Selector_Status;
        /// <summary>
        /// The next free offset is 74, which the 8-byte alignment rounds up to 80, so 6 padding
        /// bytes precede this double and it fills offsets 80 to 87; Trim_Air_Switch_Status then
        /// sits at 88.
        /// </summary>
        public double Air_Temperature_Pointer_Status;
        public byte Trim_Air_Switch_Status;
        /// <summary>
        /// ByValArray with SizeConst embeds that many elements directly in the layout: here 3 bytes
        /// at offsets 89 to 91. When the marshaler fills the struct it creates a managed array of
        /// exactly SizeConst elements, so indices 0 to 2 are valid; which element stands for which
        /// unit is decided by the producer of the data.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ZONE_TEMP_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Temperature_Selector_Status;
        public byte DUAL_BLEED_Light_Status;
        /// <summary>
        /// Two bytes at offsets 96 and 97, following Temperature_Selector_Status at 92 to 94 and
        /// DUAL_BLEED_Light_Status at 95.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] RecircFan_Switch_Status;
        /// <summary>
        /// A double array aligns like a single double: the next free offset 98 is rounded up to
        /// 104, and the two elements take 16 bytes at offsets 104 to 119. SizeConst counts
        /// elements, not bytes, so changing it to 3 would add 8 bytes rather than 1.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public double[] Duct_Pressure_Pointer_Status;
        /// <summary>
        /// The 30 bytes of scalar and byte-array fields from here through
        /// Landing_Altitude_Switch_Status occupy offsets 120 to 149 without gaps, since none of
        /// them needs alignment.
        /// </summary>
        public byte WingBody_Overheat_Test_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Pack_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] PACK_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] WING_BODY_OVERHEAT_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] BLEED_Light_Status;
        public byte Trip_Reset_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Engine_Bleed_Air_Switch_Status;
        public byte APU_Bleed_Air_Switch_Status;
        public byte Isolation_Valve_Switch_Status;
        public byte AUTO_FAIL_Light_Status;
        public byte OFF_SCHED_DESCENT_Light_Status;
        public byte ALTN_Light_Status;
        public byte MANUAL_Light_Status;
        /// <summary>
        /// Each of the two altitude indicators is split into five separate bytes named by place
        /// value, stored from the largest place to the smallest, plus a switch byte. No combined
        /// number is kept, so a reader must assemble the value from the individual bytes.
        /// </summary>
        public byte Flight_Altitude_Indicator_10000_Status;
        public byte Flight_Altitude_Indicator_1000_Status;
        public byte Flight_Altitude_Indicator_100_Status;
        public byte Flight_Altitude_Indicator_10_Status;
        public byte Flight_Altitude_Indicator_1_Status;
        public byte Flight_Altitude_Switch_Status;
        public byte Landing_Altitude_Indicator_10000_Status;
        public byte Landing_Altitude_Indicator_1000_Status;
        public byte Landing_Altitude_Indicator_100_Status;
        public byte Landing_Altitude_Indicator_10_Status;
        public byte Landing_Altitude_Indicator_1_Status;
        public byte Landing_Altitude_Switch_Status;
        /// <summary>
        /// After the bytes ending at offset 149, the next free offset 150 rounds up to 152, so 2
        /// padding bytes precede this double and it fills 152 to 159.
        /// </summary>
        public double Outflow_VALVE_Position_Indicator_Pointer_Status;
        /// <summary>
        /// Seven single-byte fields follow at offsets 160 through 166.
        /// </summary>
        public byte Outflow_Valve_Switch_Status;
        public byte Pressurization_Mode_Selector_Status;
        public byte Equipment_COOLING_SUPPLY_Switch_Status;
        public byte Equipment_COOLING_EXHAUST_Switch_Status;
        public byte Equip_Cooling_OFF_Light_1_Status;
        public byte Equip_Cooling_OFF_Light_2_Status;
        public byte EQUIP_SMOKE_Light_Status;
        /// <summary>
        /// Offset 167 rounds up to 168, and the three doubles then sit at 168, 176 and 184 with no
        /// padding between them, because each ends on an 8-byte boundary; the next byte field
        /// starts at 192.
        /// </summary>
        public double CabinAltitude;
        public double CabinDeltaPres;
        public double CabinAltitudeRate;
        public byte Altitude_HORN_Cutout_Switch_Status;
        public byte High_Altitude_Landing_Switch_Status;
        /// <summary>
        /// From this point the offsets are not traced individually; every later byte field packs
        /// tightly, and only the double and int fields below can introduce padding.
        /// </summary>
        public byte IceDetectorSystem;
        public byte Window_OVERHEAT_1_Light_Status;
        public byte Window_OVERHEAT_2_Light_Status;
        public byte Window_OVERHEAT_3_Light_Status;
        public byte Window_OVERHEAT_4_Light_Status;
        public byte Window_Heat_ON_1_Light_Status;
        public byte Window_Heat_ON_2_Light_Status;
        public byte Window_Heat_ON_3_Light_Status;
        public byte Window_Heat_ON_4_Light_Status;
        public byte Window_Heat_Test_Switch_Status;
        public byte Window_Heat_Switch_1_Status;
        public byte Window_Heat_Switch_2_Status;
        public byte Window_Heat_Switch_3_Status;
        public byte Window_Heat_Switch_4_Status;
        /// <summary>
        /// Each probe heat light has its own byte, eight in a row, followed by two switch bytes;
        /// the layout keeps them as independent fields rather than an array, so none of them can be
        /// addressed by index.
        /// </summary>
        public byte CAPT_PITOT_Light_Status;
        public byte L_ELEV_PITOT_Light_Status;
        public byte L_ALPHA_VANE_Light_Status;
        public byte TEMP_PROBE_Light_Status;
        public byte FO_PITOT_Light_Status;
        public byte R_ELEV_PITOT_Light_Status;
        public byte R_ALPHA_VANE_Light_Status;
        public byte AUX_PITOT_Light_Status;
        public byte Probe_Heat_Switch_1_Status;
        public byte Probe_Heat_Switch_2_Status;
        public byte L_VALVE_Light_Status;
        public byte R_VALVE_Light_Status;
        public byte COWL_ANTI_ICE_1_Light_Status;
        public byte COWL_ANTI_ICE_2_Light_Status;
        public byte COWL_VALVE_1_Light_Status;
        public byte COWL_VALVE_2_Light_Status;
        public byte ENG_ANTI_ICE_1_Light_Status;
        public byte ENG_ANTI_ICE_2_Light_Status;
        public byte Wing_AntiIce_Switch_Status;
        public byte Eng_1_AntiIce_Switch_Status;
        public byte Eng_2_AntiIce_Switch_Status;
        public byte Wiper_L_Switch_Status;
        public byte Wiper_R_Switch_Status;
        public byte ICE_DETECTOR_Light_Status;
        public byte TAT_Test_Switch_Status;
        /// <summary>
        /// The autopilot mode panel is held as one byte per switch and light in a fixed sequence;
        /// inserting a new mode field anywhere other than where the source places it shifts all
        /// following offsets.
        /// </summary>
        public byte ALT_HLD_Switch_Status;
        public byte APP_Switch_Status;
        public byte CMD_A_Switch_Status;
        public byte CMD_B_Switch_Status;
        public byte CWS_A_Switch_Status;
        public byte CWS_B_Switch_Status;
        public byte HDG_SEL_Switch_Status;
        public byte LNAV_Switch_Status;
        public byte LVL_CHG_Switch_Status;
        public byte SPEED_Switch_Status;
        public byte VNAV_Switch_Status;
        public byte VOR_LOC_Switch_Status;
        public byte VS_Switch_Status;
        public byte N1_Switch_Status;
        public byte ALT_INTV_Switch_Status;
        public byte SPD_INTV_Switch_Status;
        public byte DISENGAGE_Bar_Switch_Status;
        public byte FD_1_Switch_Status;
        public byte FD_2_Switch_Status;
        public byte AT_Switch_Status;
        public byte AT_Light_Status;
        /// <summary>
        /// Selector fields are single bytes, so any selector position or rotation the source
        /// reports is limited to 0 to 255 as stored here; no scaling or wrap-around is applied by
        /// this struct.
        /// </summary>
        public byte Bank_Limit_Selector_Status;
        public byte Heading_Selector_Status;
        public byte Course_1_Selector_Status;
        public byte Course_2_Selector_Status;
        public byte Altitude_Switch_Status;
        public byte IASMACH_Switch_Status;
        public byte VERTSPEED_Switch_Status;
        public byte Changeover_Switch_Status;
        public byte MA_1_Light_Status;
        public byte MA_2_Light_Status;
        /// <summary>
        /// Display windows are again broken into per-digit bytes, with extra bytes named Symbol and
        /// Point stored beside the digits of the speed and vertical speed windows. They are kept
        /// exactly as received, and nothing in the struct combines them into a number or checks
        /// that a digit lies in 0 to 9.
        /// </summary>
        public byte Course_1_100_Status;
        public byte Course_1_10_Status;
        public byte Course_1_1_Status;
        public byte SPD_Symbol_Status;
        public byte SPD_100_Status;
        public byte SPD_10_Status;
        public byte SPD_1_Status;
        public byte SPD_Point_Status;
        public byte HDG_100_Status;
        public byte HDG_10_Status;
        public byte HDG_1_Status;
        public byte ALT_10000_Status;
        public byte ALT_1000_Status;
        public byte ALT_100_Status;
        public byte ALT_10_Status;
        public byte ALT_1_Status;
        public byte VS_Symbol_Status;
        public byte VS_1000_Status;
        public byte VS_100_Status;
        public byte VS_10_Status;
        public byte VS_1_Status;
        public byte Course_2_100_Status;
        public byte Course_2_10_Status;
        public byte Course_2_1_Status;
        /// <summary>
        /// The two TOGA switches are separate scalar bytes, while the paired indicators below are
        /// two-element arrays; the two forms occupy the same number of bytes but are read
        /// differently.
        /// </summary>
        public byte TOGA_1_Switch_Status;
        public byte TOGA_2_Switch_Status;
        /// <summary>
        /// Arrays declared with SizeConst 2 hold two adjacent bytes each, indexed 0 and 1 after
        /// marshaling; which element belongs to which unit is set by the producer of the data and
        /// is not defined here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] AP_AT_Test_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] AP_Indicators_Light_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] AT_Indicators_Light_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] AP_Indicators_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] AT_Indicators_Light_Status;
        /// <summary>
        /// Every RTP_ and ACP_ field that follows is a three-element byte array, one inline block
        /// of three bytes per field; the elements of one field sit next to each other, and the next
        /// field starts immediately after, since byte arrays need no alignment.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Radio_OFF_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Offside_Tuning_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Frequency_Transfer_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Frequency_Selector_1_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Frequency_Selector_2_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_VHF1_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_VHF2_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_VHF3_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_HF1_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_AM_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_HF2_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_VHF1_Radio_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_VHF2_Radio_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_VHF3_Radio_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_HF1_Radio_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_HF2_Radio_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_AM_Radio_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_HF_Sensitivity_Control_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Test_Switch_Status;
        /// <summary>
        /// Each digit position of the RTP frequency windows is its own three-element array, so one
        /// panel's full reading is spread across several fields at the same index, for example
        /// index 0 of RTP_Left_Num_100_Status, RTP_Left_Num_10_Status and RTP_Left_Num_1_Status.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Left_Num_100_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Left_Num_10_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Left_Num_1_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Left_Num_point1_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Left_Num_point2_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Left_Num_point3_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Left_Num_point_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Right_Num_100_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Right_Num_10_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Right_Num_1_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Right_Num_point1_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Right_Num_point2_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Right_Num_point3_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] RTP_Right_Num_point_Status;
        /// <summary>
        /// The ACP group repeats the same channel names across separate light, switch, volume and
        /// transmitter arrays; one channel's state on one panel is found by reading the same index
        /// in each matching array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_AltNorm_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_Filter_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_SAT1_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_SAT2_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_Push_to_Talk_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_VHF1_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_VHF2_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_VHF3_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_HF1_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_HF2_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_INT_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_CABIN_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_PA_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_NAV1_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_NAV2_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_ADF1_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_ADF2_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_MKR_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_SAT1_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_SAT2_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_SPKR_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_VHF1_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_VHF2_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_VHF3_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_HF1_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_HF2_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_INT_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_CABIN_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_PA_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_NAV1_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_NAV2_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_ADF1_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_ADF2_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_MKR_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_SAT1_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_SAT2_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_SPKR_Switch_Status;
        /// <summary>
        /// Volume values are single bytes, so each element lies in 0 to 255 as stored; no
        /// conversion to a level or percentage happens in this struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_VHF1_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_VHF2_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_VHF3_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_HF1_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_HF2_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_INT_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_CABIN_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_PA_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_NAV1_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_NAV2_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_ADF1_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_ADF2_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_MKR_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_SAT1_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_SAT2_Volume_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_RVC_SPKR_Volume_Status;
        /// <summary>
        /// The transmitter arrays cover only ten channels, fewer than the receiver arrays above, so
        /// not every receiver channel name has a transmitter counterpart here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_Transmitter_VHF1_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_Transmitter_VHF2_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_Transmitter_VHF3_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_Transmitter_HF1_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_Transmitter_HF2_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_Transmitter_INT_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_Transmitter_CABIN_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_Transmitter_PA_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_Transmitter_SAT1_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ACP_Transmitter_SAT2_Switch_Status;
        /// <summary>
        /// The layout returns to scalar bytes here; the three-element arrays above end with
        /// ACP_Transmitter_SAT2_Switch_Status.
        /// </summary>
        public byte CVR_TEST_Switch_Status;
        public byte CVR_ERASE_Switch_Status;
        public byte CVR_STATUS_Light_Status;
        public byte Service_Interphone_Switch_Status;
        public byte BAT_DISCHARGE_Light_Status;
        public byte TR_UNIT_Light_Status;
        public byte ELEC_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ENG_DRIVE_Light_Status;
        public byte STANDBY_PWR_OFF_Light_Status;
        public byte GRD_POWER_AVAILABLE_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ENG_TRANSFER_BUS_OFF_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ENG_SOURCE_OFF_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ENG_GEN_OFF_BUS_Light_Status;
        public byte APU_GEN_OFF_BUS_Light_Status;
        public byte AC_Meters_Selector_Status;
        public byte DC_Meters_Selector_Status;
        public byte Battery_Switch_Status;
        /// <summary>
        /// Several switches carry a separate Mode byte directly after their Status byte; the two
        /// are independent one-byte fields, and this struct neither relates them nor keeps them
        /// consistent.
        /// </summary>
        public byte Battery_Switch_Mode;
        public byte CAB_UTIL_Switch_Status;
        public byte IFE_PASS_SEAT_Switch_Status;
        public byte STANDBY_POWER_Switch_Status;
        public byte STANDBY_POWER_Switch_Mode;
        /// <summary>
        /// Two-element arrays follow for both the status and the mode of the same switch, each a
        /// separate inline pair of bytes, so the same index selects the same unit in both.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Generator_Drive_Disconnect_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Generator_Drive_Disconnect_Switch_Mode;
        public byte Ground_Power_Switch_Status;
        public byte Bus_Transfer_Switches_Status;
        public byte Bus_Transfer_Switches_Mode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ENG_Generator_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] APU_Generator_Switch_Status;
        public byte ELEC_MAINT_Switch_Status;
        /// <summary>
        /// The 24-byte field is raw bytes rather than a string, so the marshaler applies no
        /// character conversion or terminator handling; any decoding into text is up to the reader,
        /// and all 24 elements are always present after marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] ELEC_LED_TEXT;
        public byte Ground_Service_Switch_Status;
        public byte Ignition_Select_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Engine_Start_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Engine_Start_Lever_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] EEC_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] REVERSER_LIMITED_Light_Status;
        public byte REVERSER_COMMAND_Light_Status;
        public byte REVERSER_AIRGND_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ENGINE_CONTROL_Light_Status;
        /// <summary>
        /// These four doubles each need an 8-byte boundary, so 0 to 7 padding bytes may precede the
        /// first depending on the total size of the fields above; once aligned, they follow one
        /// another without gaps because each is 8 bytes.
        /// </summary>
        public double Throttle_Lever_1_Position;
        public double Throttle_Lever_2_Position;
        public double Reverse_Lever_1_Position;
        public double Reverse_Lever_2_Position;
        /// <summary>
        /// The two byte fields after the doubles need no alignment and start right after the last
        /// double.
        /// </summary>
        public byte Reverse_Lever_1_locked;
        public byte Reverse_Lever_2_locked;
        public byte Fuel_Flow_Switch_Status;
        public byte APU_Switch_Status;
        public byte DOOR_Light_Status;
        public byte LOW_OIL_PRESSURE_Light_Status;
        public byte FAULT_Light_Status;
        public byte OVER_SPEED_Light_Status;
        public byte LavatorySmoke;
        public byte APU_Fire_Switch_Status;
        /// <summary>
        /// The engine fire switches form a two-element array while APU_Fire_Switch_Status above is
        /// a scalar byte; both are one byte per switch in the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Engine_Fire_Switch_Status;
        public byte EXT_Test_Switch_Status;
        public byte Fire_Test_Switch_Status;
        public byte OVHT_DET_1_Switch_Status;
        public byte OVHT_DET_2_Switch_Status;
        public byte Fire_Warning_Bell_Cutout_Switch_Status;
        public byte APU_BOTTLE_DISCHARGE_Light_Status;
        public byte APU_DET_INOP_Light_Status;
        public byte ENG1_OVERHEAT_Light_Status;
        public byte ENG2_OVERHEAT_Light_Status;
        public byte Extinguisher_Test_Light_L_Status;
        public byte Extinguisher_Test_Light_R_Status;
        public byte Extinguisher_Test_Light_APU_Status;
        public byte L_BOTTLE_DISCHARGE_Light_Status;
        public byte R_BOTTLE_DISCHARGE_Light_Status;
        public byte OverheatDetector_FAULT_Light_Status;
        public byte WHEEL_WELL_Light_Status;
        public byte Lavatory_SMOKE_Light_Status;
        public byte FWD_Cargo_FIRE_Switch_Status;
        public byte AFT_Cargo_FIRE_Switch_Status;
        public byte CARGO_FIRE_Discharge_Switch_Status;
        public byte Cargo_Fire_Test_Light_FWD_Status;
        public byte Cargo_Fire_Test_Light_AFT_Status;
        public byte Cargo_Fire_Test_Switch_Status;
        public byte DET_Select_1_Switch_Status;
        public byte DET_Select_2_Switch_Status;
        public byte DETECTOR_FAULT_Light_Status;
        /// <summary>
        /// The flight control and spoiler switches each pair a Status byte with a Mode byte in
        /// alternating order, so the sequence is status, mode, status, mode; swapping any two of
        /// them would swap their values on read.
        /// </summary>
        public byte Flight_Control_A_Switch_Status;
        public byte Flight_Control_A_Mode;
        public byte Flight_Control_B_Switch_Status;
        public byte Flight_Control_B_Mode;
        public byte Spoiler_A_Switch_Status;
        public byte Spoiler_A_Mode;
        public byte Spoiler_B_Switch_Status;
        public byte Spoiler_B_Mode;
        public byte Altn_Flap_Master_Switch_Status;
        public byte Altn_Flap_Master_Mode;
        public byte Altn_Flap_Position_Switch_Status;
        public byte Yaw_Damper_Switch_Status;
        public byte FLT_CTL_A_LOW_PRESSURE_Light_Status;
        public byte FLT_CTL_B_LOW_PRESSURE_Light_Status;
        public byte YAW_DAMPER_Light_Status;
        public byte STBY_HYD_LOW_QUANTITY_Light_Status;
        public byte STBY_HYD_LOW_PRESSURE_Light_Status;
        public byte STBY_RUD_ON_Light_Status;
        public byte FEEL_DIFF_PRESS_Light_Status;
        public byte SPEED_TRIM_FAIL_Light_Status;
        public byte MACH_TRIM_FAIL_Light_Status;
        public byte AUTO_SLAT_FAIL_Light_Status;
        public byte SPOILERS_Light_Status;
        public byte Stab_Trim_Primary_Switch_Status;
        public byte Stab_Trim_Primary_Mode;
        public byte Stab_Trim_Backup_Switch_Status;
        public byte Stab_Trim_Backup_Mode;
        public byte Stabilizer_Trim_Override_Switch_Status;
        public byte Stabilizer_Trim_Override_Mode;
        /// <summary>
        /// FLAP_Status is a single byte, so whatever flap value the source writes is stored in 0 to
        /// 255 without further scaling in this struct.
        /// </summary>
        public byte FLAP_Status;
        public byte Flap_Left_Light_Status;
        public byte Flap_Right_Light_Status;
        public byte Slat_Left_Light_Status;
        public byte Slat_Right_Light_Status;
        public byte LE_Devices_Test_Switch_Status;
        /// <summary>
        /// Spoiler_Lever_Status is the only int field apart from the three at the start; Pack = 8
        /// aligns it to 4 bytes, so 0 to 3 padding bytes may come before it depending on the
        /// preceding byte count.
        /// </summary>
        public int Spoiler_Lever_Status;
        /// <summary>
        /// The preceding int ends on a 4-byte boundary that may or may not also be an 8-byte
        /// boundary, so either 0 or 4 padding bytes come before this double.
        /// </summary>
        public double Stabilizer_Trim_Pointer_Status;
        public byte Stab_Trim_Wheel_Move;
        /// <summary>
        /// The trim switches form a two-element array, placed between the scalar
        /// Stab_Trim_Wheel_Move byte and the speed brake lights; its 2 bytes follow without
        /// alignment.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Stabilizer_Trim_Switch_Status;
        public byte SPEED_BRAKE_ARMED_Light_Status;
        public byte SPEED_BRAKE_DO_NOT_ARM_Light_Status;
        public byte STAB_OUT_TRIM_Light_Status;
        public byte SPEEDBRAKES_EXTENDED_Light_Status;
        public byte Elevator_Jam_Landing_Assist_Switch_Status;
        public byte ASSIST_ON_Light_Status;
        /// <summary>
        /// A lone double among bytes again: 0 to 7 padding bytes may precede it, and the three byte
        /// fields after it start directly at its end.
        /// </summary>
        public double Rudder_Trim_Pointer_Status;
        public byte Rudder_Trim_Switch_Status;
        public byte Aileron_Trim_Switch_Status;
        public byte Rudder_Trim_OFF_Light_Status;
        /// <summary>
        /// The display control panel block is a long run of two-element arrays, one pair of bytes
        /// per control; because all of them are byte arrays, none of them adds padding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Baro_Select_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Barometric_Selector_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] BARO_STD_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] BARO_RADIO_Status;
        /// <summary>
        /// The field name is used as declared; only its position, element type and SizeConst affect
        /// where it lies in the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Minimiums_Selector_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] MINS_RST_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ND_Mode_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] CTR_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ND_Range_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] TFC_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] VORADF_L_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] VORADF_R_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] FPV_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] MTRS_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] VSD_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] WXR_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] STA_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] WPT_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ARPT_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] DATA_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] POS_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] TERR_Switch_Status;
        /// <summary>
        /// The block returns to scalar bytes for source, panel and brightness controls, each a
        /// single byte with no range checks.
        /// </summary>
        public byte Source_Switch_Status;
        public byte Control_Panel_Switch_Status;
        public byte CAPT_Display_Selector_Switch_Status;
        public byte FO_Display_Selector_Switch_Status;
        public byte ISFD_Brightness_Switch_Status;
        public byte CAPT_OUTBD_Brightness_Switch_Status;
        public byte CAPT_OUTBD_RADAR_Brightness_Switch_Status;
        public byte CAPT_INBD_Brightness_Switch_Status;
        public byte CAPT_INBD_RADAR_Brightness_Switch_Status;
        public byte FO_OUTBD_Brightness_Switch_Status;
        public byte FO_OUTBD_RADAR_Brightness_Switch_Status;
        public byte FO_INBD_Brightness_Switch_Status;
        public byte FO_INBD_RADAR_Brightness_Switch_Status;
        /// <summary>
        /// The CDU brightness values are a two-element array, unlike the scalar brightness switches
        /// above it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] CDU_Brightness_Status;
        public byte CAPT_SELECTOR_Outer_Status;
        public byte CAPT_SELECTOR_Inner_Status;
        public byte CAPT_SELECTOR_Switch_Status;
        public byte FO_SELECTOR_Outer_Status;
        public byte FO_SELECTOR_Inner_Status;
        public byte FO_SELECTOR_Switch_Status;
        public byte ENG_TFR_Switch_Status;
        public byte MFD_ENG_Switch_Status;
        public byte MFD_SYS_Switch_Status;
        public byte MFD_INFO_Switch_Status;
        public byte MFD_CR_Switch_Status;
        public byte Flight_Recorder_Switch_Status;
        public byte Flight_Recorder_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Clock_Switch_Status;
        public byte ISFD_APP_Switch_Status;
        public byte ISFD_HPIN_Switch_Status;
        public byte ISFD_Increase_Switch_Status;
        public byte ISFD_Decrease_Switch_Status;
        public byte ISFD_RST_Switch_Status;
        public byte ISFD_BARO_Switch_Status;
        public byte ISFD_BARO_Rotate_Status;
        public byte VHF_NAV_Switch_Status;
        public byte IRS_Switch_Status;
        public byte FMC_Switch_Status;
        /// <summary>
        /// The FMC indicator switches and lights are paired two-element arrays that use matching
        /// indices.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] FMC_Indicators_Light_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] FMC_Indicators_Light_Status;
        public byte IRS_Brightness_Switch_Status;
        public byte DSPL_SEL_Switch_Status;
        public byte SYS_DSPL_Switch_Status;
        /// <summary>
        /// The IRS mode selectors and their four kinds of lights all use two-element arrays, so
        /// index 0 and index 1 always refer to the same pair of units across these five fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] IRS_Mode_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] IRS_ALIGN_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] IRS_ON_DC_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] IRS_FAULT_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] IRS_DC_FAIL_Light_Status;
        public byte GPS_Light_Status;
        public byte ILS_Light_Status;
        public byte GLS_Light_Status;
        /// <summary>
        /// The IRS display windows are split into single-byte digits, six on the left and seven on
        /// the right, plus three point bytes per side; the struct does not join them into numbers.
        /// </summary>
        public byte IRS_Window_L_1_Status;
        public byte IRS_Window_L_2_Status;
        public byte IRS_Window_L_3_Status;
        public byte IRS_Window_L_4_Status;
        public byte IRS_Window_L_5_Status;
        public byte IRS_Window_L_6_Status;
        public byte IRS_Window_R_1_Status;
        public byte IRS_Window_R_2_Status;
        public byte IRS_Window_R_3_Status;
        public byte IRS_Window_R_4_Status;
        public byte IRS_Window_R_5_Status;
        public byte IRS_Window_R_6_Status;
        public byte IRS_Window_R_7_Status;
        public byte IRS_Window_L_point_1_Status;
        public byte IRS_Window_L_point_2_Status;
        public byte IRS_Window_L_point_3_Status;
        public byte IRS_Window_R_point_1_Status;
        public byte IRS_Window_R_point_2_Status;
        public byte IRS_Window_R_point_3_Status;
        /// <summary>
        /// Each IRS keypad key has its own byte, ordered CLR, ENT and then 0 through 9, so the key
        /// fields are not addressable by digit value as an array index.
        /// </summary>
        public byte IRS_KB_CLR_Switch_Status;
        public byte IRS_KB_ENT_Switch_Status;
        public byte IRS_KB_0_Switch_Status;
        public byte IRS_KB_1_Switch_Status;
        public byte IRS_KB_2_Switch_Status;
        public byte IRS_KB_3_Switch_Status;
        public byte IRS_KB_4_Switch_Status;
        public byte IRS_KB_5_Switch_Status;
        public byte IRS_KB_6_Switch_Status;
        public byte IRS_KB_7_Switch_Status;
        public byte IRS_KB_8_Switch_Status;
        public byte IRS_KB_9_Switch_Status;
        public byte ADF_Tone_Switch_Status;
        /// <summary>
        /// The ADF fields use two-element arrays for every digit and flag, so one display's reading
        /// is assembled from the same index across ADF_num_point1_Status through
        /// ADF_num_1000_Status.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ADF_Test_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ADF_Mode_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ADF_num_point1_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ADF_num_point2_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ADF_num_point3_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ADF_num_point4_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ADF_num_01_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ADF_num_1_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ADF_num_10_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ADF_num_100_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ADF_num_1000_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ADF_FLAG;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ANT_FLAG;
        /// <summary>
        /// The NAV key arrays have 2 elements while the NAV_num arrays below have 4, so an index
        /// that is valid for the numeric fields, such as 3, is out of range for the key fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Transfer_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Test_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Mode_Down_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Mode_Up_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Key_0_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Key_1_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Key_2_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Key_3_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Key_4_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Key_5_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Key_6_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Key_7_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Key_8_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Key_9_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] NAV_Key_CLR_Switch_Status;
        /// <summary>
        /// From here the NAV numeric arrays each hold four inline bytes, indices 0 to 3, one per
        /// digit position across four displays.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] NAV_num_Flag_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] NAV_num_100_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] NAV_num_10_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] NAV_num_1_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] NAV_num_01_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] NAV_num_001_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] NAV_num_0001_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] NAV_num_Point1_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] NAV_num_Point2_Status;
        /// <summary>
        /// The transponder fields return to scalar bytes; the keypad has fields only for digits 0
        /// through 7 and CLR, and the code window is split into four place-value bytes.
        /// </summary>
        public byte Transponder_Mode_Switch_Status;
        public byte Transponder_Test_Switch_Status;
        public byte Transponder_Selector_Status;
        public byte Transponder_TCAS_Airspace_Selector_Status;
        public byte Transponder_Keypad_0_Status;
        public byte Transponder_Keypad_1_Status;
        public byte Transponder_Keypad_2_Status;
        public byte Transponder_Keypad_3_Status;
        public byte Transponder_Keypad_4_Status;
        public byte Transponder_Keypad_5_Status;
        public byte Transponder_Keypad_6_Status;
        public byte Transponder_Keypad_7_Status;
        public byte Transponder_Keypad_CLR_Status;
        public byte Transponder_Alt_Source_Selector_Status;
        public byte Transponder_Reply_Selector_Status;
        public byte Transponder_Fail_Light_Status;
        public byte Transponder_IDENT_Switch_Status;
        public byte Transponder_num_ATC_Index_Status;
        public byte Transponder_Windows_Digital_1000_Status;
        public byte Transponder_Windows_Digital_100_Status;
        public byte Transponder_Windows_Digital_10_Status;
        public byte Transponder_Windows_Digital_1_Status;
        /// <summary>
        /// The weather radar gain, altitude and mode controls are two-element arrays, while the
        /// system control switch after them is a single byte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Weather_Radar_Gain_Control_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Weather_Radar_Manual_Alt_Control_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Weather_Radar_Mode_Switch_Status;
        public byte Weather_Radar_System_Control_Switch_Status;
        /// <summary>
        /// LSKChar, LSK_SmallFont and LSK_Color are the largest fields, each 672 inline bytes with
        /// the same SizeConst, adding 2016 bytes in total. Because they are declared with equal
        /// length, an element index valid in one is valid in the other two, and changing one size
        /// without the others would break that match.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 672)]
        public byte[] LSKChar;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 672)]
        public byte[] LSK_SmallFont;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 672)]
        public byte[] LSK_Color;
        /// <summary>
        /// The CDU annunciator fields are two-element arrays of one byte each.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] CDU_FAIL_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] CDU_MSG_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] CDU_EXEC_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] CDU_CALL_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] CDU_OFST_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] CDU_BRT_Switch_Status;
        /// <summary>
        /// The fuel valve and filter lights are two-element arrays, while the crossfeed, pump
        /// switch and low-pressure light fields that follow are scalar bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ENG_VALVE_CLOSED_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SPAR_VALVE_CLOSED_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] FILTER_BYPASS_Light_Status;
        public byte VALVE_OPEN_Light_Status;
        public byte Fuel_Crossfeed_Selector_Status;
        public byte Fuel_CENTER_L_Switch_Status;
        public byte Fuel_CENTER_R_Switch_Status;
        public byte Fuel_L_AFT_Switch_Status;
        public byte Fuel_L_FWD_Switch_Status;
        public byte Fuel_R_FWD_Switch_Status;
        public byte Fuel_R_AFT_Switch_Status;
        public byte LOW_PRESSURE_CENTER_L_Light_Status;
        public byte LOW_PRESSURE_CENTER_R_Light_Status;
        public byte LOW_PRESSURE_L_AFT_Light_Status;
        public byte LOW_PRESSURE_L_FWD_Light_Status;
        public byte LOW_PRESSURE_R_FWD_Light_Status;
        public byte LOW_PRESSURE_R_AFT_Light_Status;
        /// <summary>
        /// FUEL_TEMP_Indicator is a double among bytes, so 0 to 7 padding bytes may precede it; the
        /// refuel fields after it start directly at its end.
        /// </summary>
        public double FUEL_TEMP_Indicator;
        public byte Refuel_Power_Control_Switch_Status;
        public byte Fueling_Indication_Test_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Refuel_Valve_Control_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] REFUEL_VALVE_Light_Status;
        /// <summary>
        /// The fuel quantity indicator holds 15 inline bytes and its index field 3 inline bytes;
        /// both are raw bytes, with no meaning assigned to positions by this struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public byte[] Fuel_Quantity_Indicator_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Fuel_Quantity_Indicator_Index_Status;
        /// <summary>
        /// The hydraulic pump switch and light bytes are kept in an interleaved engine and electric
        /// order; the layout depends on that exact order rather than on the numbers in the names.
        /// </summary>
        public byte ENG_1_HYD_Switch_Status;
        public byte ELEC_2_HYD_Switch_Status;
        public byte ELEC_1_HYD_Switch_Status;
        public byte ENG_2_HYD_Switch_Status;
        public byte ELEC_1_HYD_OVERHEAT_Light_Status;
        public byte ELEC_2_HYD_OVERHEAT_Light_Status;
        public byte ENG_1_HYD_LOW_PRESSURE_Light_Status;
        public byte ELEC_2_HYD_LOW_PRESSURE_Light_Status;
        public byte ELEC_1_HYD_LOW_PRESSURE_Light_Status;
        public byte ENG_2_HYD_LOW_PRESSURE_Light_Status;
        /// <summary>
        /// Each gear has separate red and green light bytes, with a second set of green lights
        /// further down; all are independent single-byte fields.
        /// </summary>
        public byte NOSE_GEAR_RedLight_Status;
        public byte NOSE_GEAR_GreenLight_Status;
        public byte LEFT_GEAR_RedLight_Status;
        public byte LEFT_GEAR_GreenLight_Status;
        public byte RIGHT_GEAR_RedLight_Status;
        public byte RIGHT_GEAR_GreenLight_Status;
        public byte Nose_Wheel_Steering_Switch_Status;
        public byte Nose_Wheel_Steering_Mode;
        public byte Gear_Lever_Status;
        public byte Landing_Gear_Lever_Lock_Override_Switch;
        public byte Landing_Gear_Lever_Locked;
        public byte SYS2_LEFT_GEAR_GreenLight_Status;
        public byte SYS2_NOSE_GEAR_GreenLight_Status;
        public byte SYS2_RIGHT_GEAR_GreenLight_Status;
        public byte Parking_Brake_Lever_Status;
        public byte Parking_Brake_Light_Status;
        /// <summary>
        /// Hydraulic_Brake_Pressure_Status is the last double in the layout and may be preceded by
        /// 0 to 7 padding bytes.
        /// </summary>
        public double Hydraulic_Brake_Pressure_Status;
        public byte Autobrake_Selector_Status;
        public byte AUTO_BRAKE_DISARM_Light_Status;
        public byte ANTISKID_INOP_Light_Status;
        public byte BRAKE_TEMP_Light_Status;
        public byte TIRE_PRESSURE_Light_Status;
        /// <summary>
        /// The master warning, caution and annunciator lights are two-element arrays, while the
        /// individual system warning lights after them are scalar bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Fire_Warning_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Master_Caution_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] System_Annunciator_Light_Status;
        public byte Warning_FLTCONT_Light_Status;
        public byte Warning_IRS_Light_Status;
        public byte Warning_FUEL_Light_Status;
        public byte Warning_ELEC_Light_Status;
        public byte Warning_APU_Light_Status;
        public byte Warning_OVHT_Light_Status;
        public byte Warning_ANTIICE_Light_Status;
        public byte Warning_HYD_Light_Status;
        public byte Warning_DOORS_Light_Status;
        public byte Warning_ENG_Light_Status;
        public byte Warning_OVERHEAD_Light_Status;
        public byte Warning_AIR_COND_Light_Status;
        /// <summary>
        /// The inhibit switches mix two-element arrays with scalar bytes; only the arrays need an
        /// index.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] GS_Inhibit_Switch_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] CABIN_ALTITUDE_Light_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] TAKEOFF_CONFIG_Light_Status;
        public byte Flap_Inhibit_Switch_Status;
        public byte Gear_Inhibit_Switch_Status;
        public byte Terr_Inhibit_Switch_Status;
        public byte Runway_Inhibit_Switch_Status;
        public byte GPWS_Test_Switch_Status;
        public byte GPWS_INOP_Light_Status;
        public byte RUNWAY_INOP_Light_Status;
        public byte Mach_Airspeed_TEST_1_Switch_Status;
        public byte Mach_Airspeed_TEST_2_Switch_Status;
        public byte Stall_Warning_TEST_1_Switch_Status;
        public byte Stall_Warning_TEST_2_Switch_Status;
        public byte Landing_Gear_Warning_Cutout_Switch_Status;
        public byte MAINT_light_Status;
        public byte Emergency_Exit_Light_Switch_Status;
        /// <summary>
        /// CVR_Switch_Status ends the layout. Because the struct contains doubles and Pack = 8, its
        /// total unmanaged size is rounded up to a multiple of 8, so padding bytes may follow this
        /// field. Appending new fields here changes that size and every caller's view of the
        /// block's length.
        /// </summary>
        public byte CVR_Switch_Status;
    }
}
