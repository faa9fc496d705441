using System;
using System.Data;

namespace Server.API
{
    public class AccessOleDbAPI
    {
        public string Database_path { get; set; }
        public string Database_initial_catalog { get; set; }
        public string Database_username { get; set; }
        public string Database_password { get; set; }
        public DateTime Get_last_updated_date_time(string table_name) => DateTime.MinValue;
        public void Backup_sql_table_to_mdb_files(DataTable table, string table_name, bool replace) { }
    }
}
