using System.Data;

namespace Server
{
    public static class GlobalVariables
    {
        public enum BackgroundThreadState
        {
            Start,
            Search_robot_configuration,
            Get_settings,
            Renew_network_connection,
            Download_files,
            Download_files_tamlates,
            Download_loacl_db,
            Download_stm_files,
            Save_debug_param,
            Finish
        }

        public enum ProjectType
        {
            Robotools
        }

        /// <summary>
        /// The remote tables named Tests_type and Software_version, read when the remote SQL
        /// server is reached; null until then.
        /// </summary>
        public static DataTable Tests_type_table;
        public static DataTable Software_version_table;
    }
}
