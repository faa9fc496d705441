using System;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Server
{
    public static partial class Manager
    {
        private static readonly HttpClient http_client = new HttpClient();

        /// <summary>
        /// Sets Network_connection by opening a TCP connection to the remote files server, then
        /// checks the remote SQL server. Never throws: failures are logged.
        /// </summary>
        public static void Check_network_connection()
        {
            try
            {
                var address = new Uri(Remote_files_server_address);
                using (var client = new TcpClient())
                    Network_connection = client.ConnectAsync(address.Host, address.Port)
                        .Wait((int) MAX_FTP_CONNECTION_TIMEOUT);
            }
            catch (Exception exception)
            {
                Network_connection = false;
                Catch_exception(exception, "Check_network_connection");
            }
            Check_remote_sql_server();
        }

        /// <summary>
        /// Reads the listing of the remote files server's folder of the project type and queues
        /// each listed file whose local copy is missing or older than the server's copy.
        /// </summary>
        public static void Check_for_new_files_to_download(GlobalVariables.ProjectType project_type)
        {
            try
            {
                var folder_url = new Uri(new Uri(Remote_files_server_address), project_type + "/");
                var listing = http_client.GetStringAsync(folder_url).GetAwaiter().GetResult();
                Remote_files_server_connection = true;
                // The links of the listing; sub-folders, parent links and sort links are skipped.
                foreach (Match link in Regex.Matches(listing, "href=\"([^\"?][^\"]*)\""))
                {
                    var name = link.Groups[1].Value;
                    if (name.EndsWith("/"))
                        continue;
                    var url = new Uri(folder_url, name).ToString();
                    var local_path = Application_local_folder_path + Uri.UnescapeDataString(name);
                    using (var head = http_client.Send(new HttpRequestMessage(HttpMethod.Head, url)))
                        if (!File.Exists(local_path) ||
                            head.Content.Headers.LastModified?.UtcDateTime > File.GetLastWriteTimeUtc(local_path))
                            Remote_server_files_to_download[url] = local_path;
                }
            }
            catch (Exception exception)
            {
                Remote_files_server_connection = false;
                Catch_exception(exception, "Check_for_new_files_to_download");
            }
        }

        /// <summary>
        /// Downloads the file and writes it to the local path; a non-success answer throws.
        /// </summary>
        public static async Task File_download_http(string url, string local_path)
        {
            using (var response = await http_client.GetAsync(url))
            {
                response.EnsureSuccessStatusCode();
                await File.WriteAllBytesAsync(local_path, await response.Content.ReadAsByteArrayAsync());
            }
        }

        /// <summary>
        /// Sets which of the two zip files are already unpacked, by the folders they unpack to.
        /// </summary>
        public static void Check_for_local_files()
        {
            Local_db_tamplates_exist = Directory.Exists(Application_local_folder_path + "Local DB\\");
            Stm_files_exist = Directory.Exists(Path.Combine(@"C:\RenbeLio\", "STM Software Programmer"));
        }

        /// <summary>
        /// Unpacks the zip into the folder, replacing files already there; a missing or broken zip
        /// throws.
        /// </summary>
        public static void Extract_zip_file(string zip_path, string folder)
        {
            ZipFile.ExtractToDirectory(zip_path, folder, true);
        }

        /// <summary>
        /// Deletes the files in the folder last written more than that many days ago.
        /// </summary>
        public static void Delete_old_log_file(string folder, int days)
        {
            if (!Directory.Exists(folder))
                return;
            foreach (var file in Directory.GetFiles(folder))
                if (File.GetLastWriteTime(file) < DateTime.Now.AddDays(-days))
                    File.Delete(file);
        }
    }
}
