/*
 * Records that Manager hands to its event subscribers: debug window switches, one EEPROM setting
 * read from the robot, and server status with its remote tables.
 */
using System.Data;

namespace Server.Events
{
    public record DebugWindowConfigurationEvent(bool Show_raw_data_window, bool Show_selection_window,
        bool Show_graph_window, bool Enable_excel_file);

    public record EepromParameterResponseEvent(short Id, int Value, string Name);

    public record ServerPropertiesEvent(DataTable Tests_type_table, DataTable Software_version_table, string Message,
        bool? Network_connection, bool Work_offline, bool In_progress = false, int Count = 0,
        string Additional_message = null, bool Local_db = false);
}
