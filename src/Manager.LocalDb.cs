using System;
using System.Data;

namespace Server
{
    public class SqlTableToBackup
    {
        public string Database_initial_catalog;
        public string Table_name;
        public DateTime Last_modify;
        public DataTable Table;
    }
}
