using System.Threading.Tasks;

namespace Server
{
    public static partial class Manager
    {
        public static void Check_network_connection() { }
        public static void Check_for_new_files_to_download(GlobalVariables.ProjectType project_type) { }
        public static Task File_download_http(string url, string local_path) => Task.CompletedTask;
        public static void Check_for_local_files() { }
        public static void Extract_zip_file(string zip_path, string folder) { }
        public static void Delete_old_log_file(string folder, int days) { }
    }
}
