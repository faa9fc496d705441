namespace Server
{
    public class RobotInfo
    {
        public bool Is_connected;
        public bool Robot_configuration_recived;
        public string Robot_type;
        public string Mainboard_version;
    }

    public static partial class Manager
    {
        public static void Connect_robot(string port_name) { }
        public static bool Find_robot_configuration() => false;
        public static void Get_robot_settings(int delay, int timeout) { }
        public static int Get_index_of_enum_value(string enum_name, string value_name) => 0;
        public static void Add_debug_row_to_excel(string[] row) { }
    }
}
