using System.Data;

namespace Server.Events
{
    public class DebugWindowConfigurationEvent
    {
        public DebugWindowConfigurationEvent(bool show_raw_data_window, bool show_selection_window,
            bool show_graph_window, bool enable_excel_file)
        {
            Show_raw_data_window = show_raw_data_window;
            Show_selection_window = show_selection_window;
            Show_graph_window = show_graph_window;
            Enable_excel_file = enable_excel_file;
        }

        public bool Show_raw_data_window { get; }
        public bool Show_selection_window { get; }
        public bool Show_graph_window { get; }
        public bool Enable_excel_file { get; }
    }

    public class EepromParameterResponseEvent
    {
        public EepromParameterResponseEvent(short id, int value, string name)
        {
            Id = id;
            Value = value;
            Name = name;
        }

        public short Id { get; }
        public int Value { get; }
        public string Name { get; }
    }

    public class ServerPropertiesEvent
    {
        public ServerPropertiesEvent(DataTable tests_type_table, DataTable software_version_table, string message,
            bool? network_connection, bool work_offline, bool in_progress = false, int count = 0,
            string additional_message = null, bool local_db = false)
        {
            Tests_type_table = tests_type_table;
            Software_version_table = software_version_table;
            Message = message;
            Network_connection = network_connection;
            Work_offline = work_offline;
            In_progress = in_progress;
            Count = count;
            Additional_message = additional_message;
            Local_db = local_db;
        }

        public DataTable Tests_type_table { get; }
        public DataTable Software_version_table { get; }
        public string Message { get; }
        public bool? Network_connection { get; }
        public bool Work_offline { get; }
        public bool In_progress { get; }
        public int Count { get; }
        public string Additional_message { get; }
        public bool Local_db { get; }
    }
}
