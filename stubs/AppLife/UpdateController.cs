// Stand-in for the AppLife update controller and its update server (not to be had here). Updates
// are read from a local folder named by the exe's appSetting "AppLifeUpdateFolder": manifest.xml
// there gives the update's Version, CustomData, Package (a zip in the same folder) and Sha256, and
// its Summary element. The last update's result and log path are kept in the program folder.
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Kjs.AppLife.Update.Controller
{
    public enum UpdateElevationType { None, AppLifeUpdateService }
    public enum UpdateResult { Success, Failed, Cancelled }
    public enum ApplyUpdateOptions { None, AutoClose }

    public class UpdateInformation
    {
        public Version Version { get; set; }
        public string CustomData { get; set; }
        public string HistoricalSummaryHtml { get; set; }
        public string Package { get; set; }
        public string Sha256 { get; set; }
        public bool IsDownloaded { get; set; }
        public string DownloadedFile { get; set; }
    }

    public class LastUpdateInformation
    {
        public UpdateResult Result { get; set; }
        public string LogPath { get; set; }
    }

    public class DownloadUpdateProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public DownloadUpdateProgressChangedEventArgs(int progressPercentage) : base(progressPercentage, null) { }
    }

    public delegate void DownloadUpdateProgressChangedEventHandler(object sender, DownloadUpdateProgressChangedEventArgs e);

    public class UpdateController : Component
    {
        public UpdateController(IContainer container) { container.Add(this); }

        public Guid ApplicationId { get; set; }
        public bool BypassProxyOnLocal { get; set; }
        public UpdateElevationType ElevationType { get; set; }
        public bool EnableAutoChaining { get; set; }
        public string PublicKeyToken { get; set; }
        /// <summary>
        /// UpdateLocation and its user name and password are stored but never read in this stub,
        /// whereas AppLife Update checks and downloads from that location.
        /// </summary>
        public string UpdateLocation { get; set; }
        public string UpdateLocationUserName { get; set; }
        public string UpdateLocationPassword { get; set; }
        public bool UseHostAssemblyVersion { get; set; }
        public UpdateInformation CurrentUpdate { get; private set; }

        public event DownloadUpdateProgressChangedEventHandler DownloadUpdateProgressChanged;
        public event EventHandler DownloadUpdateCompleted;

        private static string ProgramFolder => AppDomain.CurrentDomain.BaseDirectory;
        private static string ResultFile => Path.Combine(ProgramFolder, "AppLifeLastUpdate.txt");

        private static string UpdateFolder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["AppLifeUpdateFolder"];
                if (string.IsNullOrEmpty(folder)) throw new InvalidOperationException("No update folder is set (appSetting AppLifeUpdateFolder).");
                return Path.Combine(ProgramFolder, folder);
            }
        }

        /// <summary>Reads the folder's manifest; true when it offers a version newer than this program's.</summary>
        public bool CheckForUpdate()
        {
            CurrentUpdate = null;
            string manifest = Path.Combine(UpdateFolder, "manifest.xml");
            if (!File.Exists(manifest)) return false;
            XElement update = XElement.Load(manifest);
            var info = new UpdateInformation
            {
                Version = new Version((string)update.Attribute("Version")),
                CustomData = (string)update.Attribute("CustomData"),
                Package = (string)update.Attribute("Package"),
                Sha256 = (string)update.Attribute("Sha256"),
                HistoricalSummaryHtml = (string)update.Element("Summary"),
            };
            if (info.Version <= new Version(Application.ProductVersion)) return false;
            CurrentUpdate = info;
            return true;
        }

        /// <summary>Copies the package out of the update folder, reporting progress as it goes.</summary>
        public void DownloadUpdate()
        {
            string target = Path.Combine(Path.GetTempPath(), "AppLifeDownloads", ApplicationId.ToString(), CurrentUpdate.Package);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            using (var source = File.OpenRead(Path.Combine(UpdateFolder, CurrentUpdate.Package)))
            using (var copy = File.Create(target))
            {
                var buffer = new byte[Math.Max(1, source.Length / 10)];
                int read;
                while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    copy.Write(buffer, 0, read);
                    DownloadUpdateProgressChanged?.Invoke(this, new DownloadUpdateProgressChangedEventArgs((int)(100 * copy.Length / Math.Max(1, source.Length))));
                }
            }
            CurrentUpdate.DownloadedFile = target;
            CurrentUpdate.IsDownloaded = true;
            DownloadUpdateCompleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>True when the downloaded package has the hash the manifest gives.</summary>
        public bool ValidateUpdate()
        {
            if (CurrentUpdate == null || !CurrentUpdate.IsDownloaded) return false;
            using (var sha = SHA256.Create())
            using (var file = File.OpenRead(CurrentUpdate.DownloadedFile))
            {
                string hash = string.Concat(sha.ComputeHash(file).Select(b => b.ToString("x2")));
                return string.Equals(hash, CurrentUpdate.Sha256, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>Unpacks the package into the program folder and records the result and the log.</summary>
        public void ApplyUpdate(ApplyUpdateOptions options, Hashtable customData)
        {
            string log = Path.Combine(ProgramFolder, "AppLifeUpdate.log");
            File.WriteAllText(log, "Applying update " + CurrentUpdate.Version + Environment.NewLine + customData?["SummaryText"] + Environment.NewLine);
            UpdateResult result = UpdateResult.Failed;
            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(CurrentUpdate.DownloadedFile))
                    foreach (ZipArchiveEntry entry in archive.Entries.Where(e => e.Name.Length > 0))
                    {
                        string path = Path.Combine(ProgramFolder, entry.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        entry.ExtractToFile(path, true);
                        File.AppendAllText(log, "Installed " + entry.FullName + Environment.NewLine);
                    }
                result = UpdateResult.Success;
            }
            catch (Exception ex)
            {
                File.AppendAllText(log, ex.Message + Environment.NewLine);
                throw;
            }
            finally
            {
                File.WriteAllLines(ResultFile, new[] { result.ToString(), log });
            }
        }

        /// <summary>The result and log path of the last update applied, or null when none was.</summary>
        public LastUpdateInformation ReadLastUpdateInformation()
        {
            if (!File.Exists(ResultFile)) return null;
            string[] lines = File.ReadAllLines(ResultFile);
            return new LastUpdateInformation { Result = (UpdateResult)Enum.Parse(typeof(UpdateResult), lines[0]), LogPath = lines[1] };
        }
    }
}
