/*
 * Defines the numeric code tables of RsAPI, a partial class derived from RobotAPI. Every nested
 * type here is an int-backed enum, and there are no fields, methods or shared state. The tables
 * cover string and parameter ids, menu place ids, miscellaneous command types with their
 * sub-parameter lists, button codes, weekday bits, column positions, sleep modes, telemetry
 * positions and debug module types. UserSpecialDisplayType and MiscDebugType number their members
 * implicitly after the first one. Every other member has an explicit value, so the written
 * numbers, not member order, fix each code. Changing a value, or inserting a member into either
 * implicitly numbered enum, changes the integers the rest of the program sees.
 */
namespace Server
{
    public partial class RsAPI : RobotAPI
    {
        /// <summary>
        /// String ids run from 0x00 to 0x1B with no gaps, which is 28 values. A new id keeps the
        /// range contiguous only if it takes 0x1C.
        /// </summary>
        public enum EepromStringId
            : int
        {
            API_EEPROM_STRING_ID_MAINBOARD_VERSION_NAME                 = 0x00,
            API_EEPROM_STRING_ID_ROBOT_SERIAL_NUMBER                    = 0x01,
            API_EEPROM_STRING_ID_MAINBOARD_SERIAL_NUMBER                = 0x02,
            API_EEPROM_STRING_ID_GSM_EMAIL_SERVER_ADDRESS               = 0x03,
            API_EEPROM_STRING_ID_GSM_EMAIL_USER_ADDRESS                 = 0x04,
            API_EEPROM_STRING_ID_GSM_EMAIL_USER_NAME                    = 0x05,
            API_EEPROM_STRING_ID_GSM_EMAIL_USER_PASSWORD                = 0x06,
            API_EEPROM_STRING_ID_GSM_EMAIL_CLIENT_ADDRESS               = 0x07,
            API_EEPROM_STRING_ID_GSM_GPRS_APN                           = 0x08,
            API_EEPROM_STRING_ID_GSM_GPRS_LOGIN_USER                    = 0x09,
            API_EEPROM_STRING_ID_GSM_GPRS_LOGIN_PASSWORD                = 0x0A,
            /// <summary>
            /// The DUMMY member holds 0x0B between the GSM login fields and the marker addresses.
            /// Because every value is written out, removing it would leave a hole at 0x0B rather
            /// than shift the later ids down.
            /// </summary>
            API_EEPROM_STRING_ID_DUMMY                                  = 0x0B,
            /// <summary>
            /// The thirteen marker address ids form one block from 0x0C to 0x18. The three zone
            /// entries come first, in main, A, B order, and the ten misc entries follow.
            /// </summary>
            API_EEPROM_STRING_ID_MARKER_DS_ZONE_MAIN_MAC_ADDRESS        = 0x0C,
            API_EEPROM_STRING_ID_MARKER_DS_ZONE_A_MAC_ADDRESS           = 0x0D,
            API_EEPROM_STRING_ID_MARKER_DS_ZONE_B_MAC_ADDRESS           = 0x0E,
            /// <summary>
            /// Misc marker n has the id 0x0F + n - 1. For example, MISC_7 is 0x0F + 6 = 0x15, and
            /// MISC_10 is 0x18, the end of the block.
            /// </summary>
            API_EEPROM_STRING_ID_MARKER_MISC_1_MAC_ADDRESS              = 0x0F,
            API_EEPROM_STRING_ID_MARKER_MISC_2_MAC_ADDRESS              = 0x10,
            API_EEPROM_STRING_ID_MARKER_MISC_3_MAC_ADDRESS              = 0x11,
            API_EEPROM_STRING_ID_MARKER_MISC_4_MAC_ADDRESS              = 0x12,
            API_EEPROM_STRING_ID_MARKER_MISC_5_MAC_ADDRESS              = 0x13,
            API_EEPROM_STRING_ID_MARKER_MISC_6_MAC_ADDRESS              = 0x14,
            API_EEPROM_STRING_ID_MARKER_MISC_7_MAC_ADDRESS              = 0x15,
            API_EEPROM_STRING_ID_MARKER_MISC_8_MAC_ADDRESS              = 0x16,
            API_EEPROM_STRING_ID_MARKER_MISC_9_MAC_ADDRESS              = 0x17,
            API_EEPROM_STRING_ID_MARKER_MISC_10_MAC_ADDRESS             = 0x18,
            API_EEPROM_STRING_ID_GSM_HTTP_SERVER_ADDRESS                = 0x19,
            API_EEPROM_STRING_ID_GSM_EMAIL_PORT_NUMBER                  = 0x1A,
            API_EEPROM_STRING_ID_GSM_SIM_CARD_ID                        = 0x1B,
        }

        /// <summary>
        /// Both values fit in one unsigned byte (0xFF and 0xFE) even though the enum is int-backed,
        /// so a cast to byte keeps them unchanged.
        /// </summary>
        public enum MenuPlaceIdType
            : int
        {
            id = 255, // 0xFF
            fixed_id = 254 // 0xFE

        }

        /// <summary>
        /// Values start at 1, so default(MenuPlaceId) is 0, which has no name.
        /// </summary>
        public enum MenuPlaceId
            : int
        {
            MENU_PLACE_FIXED_ID_LCD_CALIBRATION                                         = 1,
            MENU_PLACE_FIXED_ID_SERVICE_TEST_CHARGING_CURRENT                           = 2,
            MENU_PLACE_FIXED_ID_ZONES_ADD_ZONE_SUBZONE_4_                               = 3
        }

        /// <summary>
        /// none = 0 is the enum's default value, so an unassigned field of this type reads as none.
        /// </summary>
        public enum ExternalDataType
            : int
        {
            none = 0, //0x00, No external data needed

            current_date_and_time = 1, //0x01, Current Date and Time

            multimeter_current = 2 // 0x02, Multimeter current value
        }

        /// <summary>
        /// Only none gets an explicit value, and each later member is one more than the one before,
        /// so floater resolves to 16. Inserting a member, for example after battery, would push
        /// temperature and every later member up by one and leave the trailing number comments
        /// stale.
        /// </summary>
        public enum UserSpecialDisplayType
            : int
        {
            none = 0, // 0
            debug, // 1
            battery, // 2
            temperature, // 3,
            mow, // 4,
            drive, // 5,
            behavior, // 6,
            charge, // 7,
            wire, // 8,
            bumper, // 9,
            front_wheel, // 10,
            tilt, // 11,
            humidity, // 12,
            bluetooth, // 13,
            robot_state, // 14,
            marker, // 15,
            floater // 16
        }

        /// <summary>
        /// Parameter ids are sparse, from 2 to 532. Numbers between listed ids, such as 4, 8, 9 or
        /// 22 to 48, have no name, so Enum.IsDefined returns false for them and ToString prints
        /// them as plain numbers. The list is in ascending numeric order. Zone-keyed ids follow a
        /// fixed order of main, A, B and then main subzones 1 to 4, each step adding one.
        /// </summary>
        public enum UserSettingEepromNames
            : int
        {
            API_EEPROM_PARAM_ID_FIRST_OPERATION_DATE = 2,
            API_EEPROM_PARAM_ID_ROBOT_TOTAL_WORK_TIME = 3,
            /// <summary>
            /// Edge distance ids come as a meter triple (5 to 7) and a feet triple (11 to 13), both
            /// in main, A, B order. A feet id is therefore its meter id plus 6; zone A's meter id 6
            /// pairs with feet id 12.
            /// </summary>
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_METER_ZONE_MAIN = 5,
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_METER_ZONE_A = 6,
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_METER_ZONE_B = 7,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_LENGTH_MAX = 10,
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_FEET_ZONE_MAIN = 11,
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_FEET_ZONE_A = 12,
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_FEET_ZONE_B = 13,
            /// <summary>
            /// Entry point ids exist only for the four main-zone subzones. Meter ids are 14 to 17
            /// and feet ids are 18 to 21, so feet = meter + 4; subzone 3 meter id 16 pairs with
            /// feet id 20.
            /// </summary>
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_1 = 14,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_2 = 15,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_3 = 16,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_4 = 17,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_1 = 18,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_2 = 19,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_3 = 20,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_4 = 21,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_OFFSET = 49,
            /// <summary>
            /// The inactive-hour ids are interleaved: both FROM ids come first (59, 60) and both TO
            /// ids follow (61, 62). So slot n's TO id is its FROM id plus 2; slot 2 uses 60 and 62,
            /// not 60 and 61. The enable flags for the two slots are at 299 and 300.
            /// </summary>
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_1_FROM = 59,
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_2_FROM = 60,
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_1_TO = 61,
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_2_TO = 62,
            API_EEPROM_PARAM_ID_ANTI_THEFT_PASSWORD = 63,
            /// <summary>
            /// Mow time ids 64 to 70 use the seven-step zone order: main 64, A 65, B 66, then
            /// subzone n at 66 + n. The same offsets apply to area (185 to 191), intensity (213 to
            /// 219), perimeter island enable (283 to 289) and program enable (474 to 480). For
            /// example, island subzone 2 is 283 + 4 = 287.
            /// </summary>
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN = 64,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_A = 65,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_B = 66,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN_SUBZONE_1 = 67,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN_SUBZONE_2 = 68,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN_SUBZONE_3 = 69,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN_SUBZONE_4 = 70,
            /// <summary>
            /// Cycle time ids (71 to 73), cycle interval ids (128 to 130) and cycle count ids (481
            /// to 483) exist only for main, A and B, with no subzone entries.
            /// </summary>
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_ZONE_MAIN = 71,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_ZONE_A = 72,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_ZONE_B = 73,
            API_EEPROM_PARAM_ID_LCD_CONTRAST_CALIBRATION_TEMPERATURE = 127,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_INTERVAL_ZONE_MAIN = 128,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_INTERVAL_ZONE_A = 129,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_INTERVAL_ZONE_B = 130,
            API_EEPROM_PARAM_ID_LANGUAGE = 145,
            API_EEPROM_PARAM_ID_HUMIDITY_SENSOR_SENSITIVITY = 175,
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN = 185,
            API_EEPROM_PARAM_ID_AREA_ZONE_A = 186,
            API_EEPROM_PARAM_ID_AREA_ZONE_B = 187,
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN_SUBZONE_1 = 188,
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN_SUBZONE_2 = 189,
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN_SUBZONE_3 = 190,
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN_SUBZONE_4 = 191,
            API_EEPROM_PARAM_ID_DATE_FORMAT = 201,
            API_EEPROM_PARAM_ID_TIME_FORMAT = 202,
            API_EEPROM_PARAM_ID_TEMPERATURE_FORMAT = 209,
            API_EEPROM_PARAM_ID_DISTANCE_FORMAT = 210,
            API_EEPROM_PARAM_ID_AREA_FORMAT = 211,
            API_EEPROM_PARAM_ID_ENGLISH_LANGUAGE_TYPE = 212,
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN = 213,
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_A = 214,
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_B = 215,
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN_SUBZONE_1 = 216,
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN_SUBZONE_2 = 217,
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN_SUBZONE_3 = 218,
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN_SUBZONE_4 = 219,
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_DAY = 220,
            API_EEPROM_PARAM_ID_GSM_MSG_ROBOT_OPERATION_DATA_MODE = 260,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MAX = 261,
            /// <summary>
            /// The enable ids from 267 to 308 are not dense. The values 269 to 274, 276, 277, 282,
            /// 290 to 295, 298 and 302 have no member, so stepping by one through this block meets
            /// unnamed ids.
            /// </summary>
            API_EEPROM_PARAM_ID_ENABLE_ANTI_THEFT = 267,
            API_EEPROM_PARAM_ID_ENABLE_HUMIDITY_SENSOR = 268,
            API_EEPROM_PARAM_ID_ENABLE_GSM = 275,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM = 278,
            /// <summary>
            /// The DS enable ids (279 to 281), program edge enable ids (303 to 305) and near-wire
            /// acquisition ids (458 to 460) are main, A, B triples with no subzone entries.
            /// </summary>
            API_EEPROM_PARAM_ID_ENABLE_DS_ZONE_MAIN = 279,
            API_EEPROM_PARAM_ID_ENABLE_DS_ZONE_A = 280,
            API_EEPROM_PARAM_ID_ENABLE_DS_ZONE_B = 281,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN = 283,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_A = 284,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_B = 285,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_1 = 286,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_2 = 287,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_3 = 288,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_4 = 289,
            API_EEPROM_PARAM_ID_ENABLE_DEMO = 296,
            API_EEPROM_PARAM_ID_ENABLE_AUDIO = 297,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_INACTIVE_HOUR_1 = 299,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_INACTIVE_HOUR_2 = 300,
            API_EEPROM_PARAM_ID_ENABLE_CHILD_LOCK = 301,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_EDGE_ZONE_MAIN = 303,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_EDGE_ZONE_A = 304,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_EDGE_ZONE_B = 305,
            API_EEPROM_PARAM_ID_ENABLE_EDGE = 306,
            API_EEPROM_PARAM_ID_ENABLE_SCAN_IN_MOTION_TURN = 307,
            API_EEPROM_PARAM_ID_ENABLE_GSM_ANTI_THEFT_MESSAGE = 308,
            API_EEPROM_PARAM_ID_PROGRAM_FIRST_MOW_CYCLE_ENABLE = 447,
            API_EEPROM_PARAM_ID_BATTERY_CYCLE_NUMBER = 448,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ACQUISITION_ZONE_MAIN = 458,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ACQUISITION_ZONE_A = 459,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ACQUISITION_ZONE_B = 460,
            API_EEPROM_PARAM_ID_MOBILE_DEVICE_APP_IN_USE = 470,
            API_EEPROM_PARAM_ID_ROBOT_OPERATION_CYCLE_ID = 471,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN = 474,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_A = 475,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_B = 476,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN_SUBZONE_1 = 477,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN_SUBZONE_2 = 478,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN_SUBZONE_3 = 479,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN_SUBZONE_4 = 480,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_COUNT_ZONE_MAIN = 481,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_COUNT_ZONE_A = 482,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_COUNT_ZONE_B = 483,
            API_EEPROM_PARAM_ID_ENABLE_SHELTER = 487,
            /// <summary>
            /// 527, 528 and 532 are the highest ids. A new member only keeps the list ascending if
            /// it is placed by its number, although member order has no effect on any value.
            /// </summary>
            API_EEPROM_PARAM_ID_ENABLE_MAX_CAPACITY_SETTINGS_ZONE_MAIN = 527,
            API_EEPROM_PARAM_ID_ENABLE_GSM_POWER_SUPPLY_CHARGE_MODE = 528,
            API_EEPROM_PARAM_ID_ENABLE_GSM_ROBOT_OPERATION_START_MESSAGE = 532
        }

        /// <summary>
        /// Command types run from 1 to 62 with no gaps, and each hex comment matches its decimal
        /// value. 0 has no member, so default(MiscellaneousType) is an unnamed 0. spare keeps its
        /// slot at 25, so later codes do not shift.
        /// </summary>
        public enum MiscellaneousType
            : int
        {
            Ds_near_by = 1, //0x01
            Vb_on_off = 2, //0x02
            eeprom_param_id_number = 3, //0x03

            mainboard_current_consumption = 4, //0x04
            battery_current_calibration = 5, //0x05
            mow_configuration = 6, //0x06
            drive_configuration = 7, //0x07

            anti_theft_password_reset = 8, //0x08

            bluetooth_operation_mode_set = 9, //0x09

            zone_remove = 10, //0x0A

            robot_state = 11, //0x0B

            anti_theft_lock_deactivate = 12, //0x0C

            weekly_program = 13, //0x0D

            user_message_clear = 14, //0x0E

            bluetooth_mainboard_serial_number = 15, //0x0F

            bluetooth_device_name = 16, //0x10

            bluetooth_test = 17, //0x11

            zones_information = 18, //0x12

            marker_information = 19, //0x13

            uart_1_rx_source_connector = 20, //0x14

            bluetooth_final_test = 21, //0x15

            battery_current = 22, //0x16

            menu_main_menu_display = 23, //0x17

            floater_state = 24, //0x18

            spare = 25, //0x19


            bluetooth_robot_device_info = 26, //0x1A

            bluetooth_robot_mac_address = 27, //0x1B


            connector_communication_keep_alive = 28,//0x1C

            eeprom_params_check_default = 29, //0x1D


            charge_disable = 30, //0x1E

            set_battery_capacity = 31, //0x1F

            rom_memory_partition_crc = 32, //0x20

            menu_place_id_get = 33, //0x21

            inactive_time_set = 34, //0x22

            inactive_time_set_default = 35, //0x23

            charge_test = 36, //0x24

            bumper_fake_event = 37, //0x25

            gsm_on_off = 38, //0x26

            misc_information = 39, //0x27

            coprocessor_set_baud_rate = 40, //0x28

            coprocessor_set_settings = 41, //0x29

            coprocessor_get_settings = 42, //0x2A

            coprocessor_get_version = 43, //0x2B

            coprocessor_set_debug_mode = 44, //0x2C

            coprocessor_set_wire_signal_type = 45, //0x2D

            coprocessor_set_periodic_data_message = 46, //0x2E

            coprocessor_get_debug_1 = 47, //0x2F

            coprocessor_get_all_wire_data = 48, //0x30

            coprocessor_get_status = 49, //0x31

            coprocessor_get_wire_history_frequencies_table = 50, //0x32

            coprocessor_get_short_wire_data = 51, //0x33

            set_wire_signal_type_control = 52, //0x34

            get_last_operation_data = 53, //0x35

            system_economic_mode = 54, //0x36

            gsm_uart_test = 55, //0x37

            coprocessor_get_version_2 = 56, //0x38

            charge_set_pwm = 57, //0x39

            set_final_test_signal_type = 58, //0x3A

            drive_odometer_reset = 59, //0x3B

            final_test_beep = 60, //0x3C

            lamp_led_blinking = 61, //0x3D

            reset_sleep_counter = 62, //0x3E
        }

        /// <summary>
        /// Like every sub-parameter enum from here to MiscellaneousRomMemoryPartitionCrc except
        /// MiscellaneousBluetoothRobotMacAddress, this one starts at 1. That leaves 0 unnamed,
        /// whereas mac_address is 0 and equals its type's default value.
        /// </summary>
        public enum MiscellaneousMainboardCurrentConsumption
            : int
        {
            mainboard_current_consumption = 1
        }

        public enum MiscellaneousBatteryCurrentCalibration
            : int
        {
            battery_low_current_calibration = 1,
            battery_high_current_calibration = 2
        }
        /// <summary>
        /// This enum and the drive enum below both use motor_rpm_max = 2. Because they are distinct
        /// types, the two members cannot be compared or assigned to each other without a cast, yet
        /// the int 2 cast to either type yields motor_rpm_max.
        /// </summary>
        public enum MiscellaneousMowConfigurationParameters
            : int
        {
            motor_type = 1,
            motor_rpm_max = 2,
            odometer_pole_number = 3
        }

        public enum MiscellaneousDriveConfigurationParameters
            : int
        {
            gear_ratio = 1,
            motor_rpm_max = 2,
            wheel_type = 3,
            wheel_radius = 4
        }

        /// <summary>
        /// Filtered readings take 1 and 2 and raw readings take 3 and 4, so raw = filtered + 2 for
        /// the same low or high channel. For example, battery_high_current_filtered (2) pairs with
        /// battery_high_current (4).
        /// </summary>
        public enum MiscellaneousBatteryCurrent
            : int
        {
            battery_low_current_filtered = 1,
            battery_high_current_filtered = 2,
            battery_low_current = 3,
            battery_high_current = 4
        }

        public enum MiscellaneousDsNearbyType
            : int
        {
            ds_ir_detect = 1
        }

        public enum MiscellaneousEepromParameterType
            : int
        {
            eeprom_param_number = 1,
            eeprom_string_number = 2
        }

        public enum MiscellaneousEepromParamsCheckDefault
            : int
        {
            result = 1
        }

        /// <summary>
        /// Parameters run from 1 to 13 with no gaps. The trailing comma after
        /// automatic_operation_time is legal, so a new member can be appended as 14.
        /// </summary>
        public enum MiscellaneousRobotStateParameters
            : int
        {
            charge_source = 1,
            automatic_operation_during_edge = 2,
            automatic_operation_during_scan = 3,
            automatic_operation_during_ds_search = 4,
            mow_motor_active = 5,
            program_enable = 6,
            anti_theft_enable = 7,
            anti_theft_active = 8,
            system_mode = 9,
            one_time_setup_stage = 10,
            battery_capacity_percent = 11,
            program_next_depart_time = 12,
            automatic_operation_time = 13,
        }

        public enum MiscellaneousMenuPlaceIdGet
            : int
        {
            menu_place_id = 1
        }
        
        public enum MiscellaneousInactiveTimeSet
            : int
        {
            incative_time_legal = 1
        }

        /// <summary>
        /// The 49 codes are grouped into blocks. Areas are 1 to 7 in the seven-step zone order; the
        /// passage fields are 8 to 23; subzone count is 24; area maxima are 25 to 31; intensity
        /// maxima are 32 to 38; island enables are 39 to 45; and four single codes run from 46 to
        /// 49.
        /// </summary>
        public enum MiscellaneousZonesInformationParameters
            : int
        {
            zone_main_area = 1,

            zone_a_area = 2,

            zone_b_area = 3,

            zone_main_subzone_1_area = 4,

            zone_main_subzone_2_area = 5,

            zone_main_subzone_3_area = 6,

            zone_main_subzone_4_area = 7,

            /// <summary>
            /// The passage fields come in four-member blocks, one per subzone: entrance marker 8 to
            /// 11, exit marker 12 to 15, entrance ignore 16 to 19 and length 20 to 23. Subzone n's
            /// field is the block start + n - 1; subzone 3's exit marker is 12 + 2 = 14.
            /// </summary>
            subzone_1_passage_entrance_marker_id = 8,

            subzone_2_passage_entrance_marker_id = 9,

            subzone_3_passage_entrance_marker_id = 10,

            subzone_4_passage_entrance_marker_id = 11,

            subzone_1_passage_exit_marker_id = 12,

            subzone_2_passage_exit_marker_id = 13,

            subzone_3_passage_exit_marker_id = 14,

            subzone_4_passage_exit_marker_id = 15,

            subzone_1_passage_entrance_marker_ignore = 16,

            subzone_2_passage_entrance_marker_ignore = 17,

            subzone_3_passage_entrance_marker_ignore = 18,

            subzone_4_passage_entrance_marker_ignore = 19,

            subzone_1_passage_length = 20,

            subzone_2_passage_length = 21,

            subzone_3_passage_length = 22,

            subzone_4_passage_length = 23,

            zone_main_subzone_number_max = 24,

            /// <summary>
            /// Area maxima repeat the area order with an offset of 24, so zone_a_area (2) pairs
            /// with zone_a_area_max (26). Intensity maxima start at 32 in the same order.
            /// </summary>
            zone_main_area_max = 25,

            zone_a_area_max = 26,

            zone_b_area_max = 27,

            zone_main_subzone_1_area_max = 28,

            zone_main_subzone_2_area_max = 29,

            zone_main_subzone_3_area_max = 30,

            zone_main_subzone_4_area_max = 31,

            zone_main_intensity_max = 32,

            zone_a_intensity_max = 33,

            zone_b_intensity_max = 34,

            zone_main_subzone_1_intensity_max = 35,

            zone_main_subzone_2_intensity_max = 36,

            zone_main_subzone_3_intensity_max = 37,

            zone_main_subzone_4_intensity_max = 38,

            /// <summary>
            /// Island enable codes 39 to 45 follow the same seven-step order; subzone n is 41 + n,
            /// so subzone 4 is 45.
            /// </summary>
            zone_main_perimeter_island_enable = 39,

            zone_a_perimeter_island_enable = 40,
            
            zone_b_perimeter_island_enable = 41,
            
            zone_main_subzone_1_perimeter_island_enable = 42,
            
            zone_main_subzone_2_perimeter_island_enable = 43,
            
            zone_main_subzone_3_perimeter_island_enable = 44,

            zone_main_subzone_4_perimeter_island_enable = 45,

            program_interval_every_two_days_zone_area_max = 46,

            program_zones_intensity = 47,

            scan_in_motion_zones_performance = 48,

            scan_in_motion_zones_enable = 49,
        };

        public enum MiscellaneousBluetoothDeviceName
            : int
        {
            device_name_set = 1
        }

        public enum MiscellaneousBluetoothRobotMacAddress
            : int
        {
            mac_address = 0
        }

        public enum MiscellaneousBluetoothRobotMainboardNumber
            : int
        {
            robot_mainboard_number_set = 1
        }

        public enum MiscellaneousBluetoothTest
            : int
        {
            marker_mac_address = 1,
            marker_detect = 1
        }

        public enum MiscellaneousBluetoothFinalTest
            : int
        {
            final_test = 1
        }

        public enum MiscellaneousRomMemoryPartitionCrc
            : int
        {
            crc_result = 1,
            partition_index = 2
        }

        /// <summary>
        /// These codes share names with MenuButtonsIndex but not numbers. Only button_go (0),
        /// button_up (2) and button_stop (4) match. Casting through int therefore swaps cancel and
        /// down: button_cancel here is 3, and (MenuButtonsIndex)3 is button_down.
        /// </summary>
        public enum FakeButtonPressType
            : int
        {
            button_go = 0,
            button_down = 1,
            button_up = 2,
            button_cancel = 3,
            button_stop = 4
        }

        /// @brief This will be used to specify the type of inactive days the client wishes to insert
        public enum InactiveDaysBitmap
            : int
        {
            /// <summary>
            /// Each weekday has one bit, from Monday at bit 0 to Sunday at bit 6, so days combine
            /// with bitwise OR: MONDAY | FRIDAY = 0x01 | 0x10 = 0x11 = 17, and all seven days give
            /// 0x7F = 127. The enum has no Flags attribute, so ToString prints a combined value as
            /// its number. To test one day, mask it: (17 &amp; 0x10) != 0 is true for Friday.
            /// </summary>
            MONDAY = 0x01,
            TUESDAY = 0x02,
            WEDNESDAY = 0x04,
            THURSDAY = 0x08,
            FRIDAY = 0x10,
            SATURDAY = 0x20,
            SUNDAY = 0x40
        }

        public enum MenuButtonsIndex
            : int
        {  // Mapping of the buttons offset on the Menu
            /// <summary>
            /// To convert from FakeButtonPressType, match by name rather than by integer.
            /// button_cancel is 1 here but 3 there, and button_down is 3 here but 1 there.
            /// </summary>
            button_go = 0,
            button_cancel = 1,
            button_up = 2,
            button_down = 3,
            button_stop = 4
        }

        public enum LawnOptionsColumns
            : int
        {
            /// <summary>
            /// The ten positions run from 0 to 9 with no gaps, and islands is the last at 9.
            /// </summary>
            zone_name = 0x0,
            active_inactive = 0x1,
            area = 0x2,
            edge_terminate = 0x3,
            mowing_hours = 0x4,
            mowing_frequency = 0x5,
            charge_station = 0x6,
            edge_near_wire = 0x7,
            edge_near_wire_distance = 0x8,
            islands = 0x9
        }

        public enum OperationEventsLogColumns
            : int
        {
            /// <summary>
            /// The seven positions run from 0 to 6 with no gaps, and index is the default value 0.
            /// </summary>
            index = 0x0,
            operation_date = 0x1,
            operation_time = 0x2,
            operation_stop_reason = 0x3,
            operation_count = 0x4,
            operation_type = 0x5,
            operation_zone = 0x6
        }

        public enum SleepType
            : int
        {
            /// <summary>
            /// normal = 0 is the default, so an unassigned SleepType reads as normal.
            /// </summary>
            normal = 0,
            deep_sleep_1 = 1,
            deep_sleep_2 = 2
        }

        /// <summary>
        /// The 107 members run from 0 to 106 with no gaps, so the count equals the highest value
        /// plus one. A new member appended at the end keeps that true only if it takes 107.
        /// </summary>
        public enum TelemetryIndex
            : int
        {
            bumper_state = 0,
            bumper_left_reading = 1,
            bumper_right_reading = 2,
            front_wheel_dropoff_state = 3,
            front_wheel_dropoff_reading = 4,
            remote_control_buttons = 5,
            robot_buttons = 6,
            model_id = 7,
            software_version_id = 8,
            hardware_version_id = 9,
            drive_left_pwm = 10,
            drive_right_pwm = 11,
            drive_left_current = 12,
            drive_right_current = 13,
            drive_left_speed = 14,
            drive_right_speed = 15,
            drive_left_overcurrent = 16,
            drive_right_overcurrent = 17,
            mow_left_pwm = 18,
            mow_right_pwm = 19,
            mow_left_speed = 20,
            mow_right_speed = 21,
            mow_left_current = 22,
            mow_right_current = 23,
            mow_left_temperature = 24,
            mow_right_temperature = 25,
            mow_left_overcurrent = 26,
            mow_right_overcurrent = 27,
            accelerometer_x_reading = 28,
            accelerometer_y_reading = 29,
            accelerometer_z_reading = 30,
            Wire_state = 31,
            wire_left_amplitude = 32,
            wire_right_amplitude = 33,
            wire_left_gain = 34,
            wire_right_gain = 35,
            wire_signal_detect = 36,
            wire_left_in_out_count = 37,
            wire_right_in_out_count = 38,
            robot_heading_direction = 39,
            robot_drive_distance = 40,
            drive_left_odometer_ticks = 41,
            drive_right_odometer_ticks = 42,
            humidity_reading = 43,
            front_wheel_odometer_ticks = 44,
            handle_state = 45,
            handle_reading = 46,
            battery_capacity_max = 47,
            battery_voltage = 48,
            /// <summary>
            /// Cell voltages for cells 1 to 8 take 49 to 56, so cell n is 48 + n. The absolute cell
            /// voltages at 97 to 104 follow the same order, with cell n at 96 + n; cell 5 is 53 and
            /// 101.
            /// </summary>
            battery_cell_1_voltage = 49,
            battery_cell_2_voltage = 50,
            battery_cell_3_voltage = 51,
            battery_cell_4_voltage = 52,
            battery_cell_5_voltage = 53,
            battery_cell_6_voltage = 54,
            battery_cell_7_voltage = 55,
            battery_cell_8_voltage = 56,
            battery_temperature = 57,
            battery_capacity = 58,
            battery_current = 59,
            battery_state = 60,
            charge_voltage = 61,
            charge_current = 62,
            charge_pwm = 63,
            charge_stage = 64,
            charge_source = 65,
            tilt_state = 66,
            tilt_angle_vertical = 67,
            tilt_angle_horizontal = 68,
            slope_state = 69,
            system_switch_on_off = 70,
            mainboard_temperature = 71,
            ds_ir_detect_front = 72,
            ds_ir_detect_rear = 73,
            drive_left_direction = 74,
            drive_right_direction = 75,
            mow_left_direction = 76,
            mow_right_direction = 77,
            system_switch_voltage = 78,
            system_time = 79,
            wire_left_relative_amplitude = 80,
            wire_right_relative_amplitude = 81,
            mow_left_odometer_ticks = 82,
            mow_right_odometer_ticks = 83,
            battery_capacity_charge = 84,
            charge_battery_cell_voltage_balance = 85,
            software_version_test_id = 86,
            wire_left_linear_amplitude = 87,
            wire_right_linear_amplitude = 88,
            wire_left_frequency_magnitude = 89,
            wire_right_frequency_magnitude = 90,
            wire_left_double_frequency_magnitude = 91,
            wire_right_double_frequency_magnitude = 92,
            wire_left_phase_shift = 93,
            wire_right_phase_shift = 94,
            /// <summary>
            /// wire_gain_left (95) and wire_gain_right (96) are entries separate from
            /// wire_left_gain (34) and wire_right_gain (35). Swapping the word order in the name
            /// selects a different index.
            /// </summary>
            wire_gain_left = 95,
            wire_gain_right = 96,
            battery_cell_1_absolute_voltage = 97,
            battery_cell_2_absolute_voltage = 98,
            battery_cell_3_absolute_voltage = 99,
            battery_cell_4_absolute_voltage = 100,
            battery_cell_5_absolute_voltage = 101,
            battery_cell_6_absolute_voltage = 102,
            battery_cell_7_absolute_voltage = 103,
            battery_cell_8_absolute_voltage = 104,
            accelerometer_tilt_angle_horizontal_raw = 105,
            accelerometer_tilt_angle_vertical_raw = 106
        }

        /// <summary>
        /// Only wire gets an explicit value (1), and each later member adds one, so follow_wire
        /// resolves to 18 and 0 stays unnamed. Inserting a member anywhere after wire renumbers
        /// every member below it.
        /// </summary>
        public enum MiscDebugType
            : int
        {
            wire = 1,          // Specific debug of wire module.
            battery_and_charge, // Specific debug of battery and charge modules.
            program,           // Specific debug of program module.
            drive,             // Specific debug of drive module.
            mow,               // Specific debug of mow module.
            bumper,            // Specific debug of bumper module.
            front_wheel,       // Specific debug of front wheel module.
            tilt,              // Specific debug of tilt module.
            humidity,          // Specific debug of humidity module.
            ir,                // Specific debug of IR module.
            robot_behavior,     // Specific debug of robot behavior module.
            a2d,               // Specific debug of A2D module.
            robot_navigation,   // Specific debug of robot navigation module.
            gsm,               // Specific debug of GSM module.
            bluetooth,         // Specific debug of Bluetooth module.
            floater,            // Specific debug of Floater module.
            marker,            // Specific debug of Marker module.
            follow_wire        // Specific debug of follow wire module.
        }
    }
}
