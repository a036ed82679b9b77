using System;
using System.IO;
using System.IO.Compression;
using GalroRia.Common.Types;

namespace GalroRia.Data.Archieve
{
    /// <summary>
    /// Creates the folders a document works in and packs a folder into a .wcf file, or unpacks
    /// it. A .wcf file is a zip archive of the folder's files inside a gzip stream.
    /// </summary>
    public class ArchieveManager
    {
        private string sysFileName = string.Empty;

        /// <summary>
        /// Name, without extension, of the .sys file found by the last DecompressFiles.
        /// </summary>
        public string SysFileName
        {
            get { return sysFileName; }
        }

        /// <summary>
        /// Creates a new folder under basePath and returns its path.
        /// </summary>
        public string CreateWorkingDirectory(string basePath)
        {
            string folderName = DateTime.Now.ToString("yyyyMMdd_HHmmss_") + Guid.NewGuid().ToString("N").Substring(0, 8);
            return Directory.CreateDirectory(Path.Combine(basePath, folderName)).FullName;
        }

        /// <summary>
        /// Creates a new folder in the backup folder under the application data folder.
        /// </summary>
        public string CreateBackupWorkingDirectory(string appDataPath)
        {
            return CreateWorkingDirectory(appDataPath + ApplicationConstant.TALVINIA_WINDCFG_PATH);
        }

        public void DecompressFiles(string srcDir, string destDir, string wcfFileName)
        {
            using (FileStream file = new FileStream(Path.Combine(srcDir, wcfFileName), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (GZipStream gzip = new GZipStream(file, CompressionMode.Decompress))
            using (ZipArchive archive = new ZipArchive(gzip, ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    if (Path.GetExtension(entry.Name).ToLower() == ".sys")
                        sysFileName = Path.GetFileNameWithoutExtension(entry.Name);
                }
                archive.ExtractToDirectory(destDir);
            }
        }

        public void CompressFolder(string srcFolder, string destFolder, string wcfFileName)
        {
            Directory.CreateDirectory(destFolder);
            using (FileStream file = new FileStream(Path.Combine(destFolder, wcfFileName), FileMode.Create))
            using (GZipStream gzip = new GZipStream(file, CompressionMode.Compress))
            using (ZipArchive archive = new ZipArchive(gzip, ZipArchiveMode.Create))
            {
                foreach (string fileName in Directory.GetFiles(srcFolder))
                    archive.CreateEntryFromFile(fileName, Path.GetFileName(fileName));
            }
        }

        /// <summary>
        /// Copies the configuration file sysConfigName from one folder to the other where the
        /// target folder already holds one, so both copies stay the same.
        /// </summary>
        public void CopyFiles(string fromFolder, string toFolder, string sysConfigName)
        {
            string source = Path.Combine(fromFolder, sysConfigName);
            string target = Path.Combine(toFolder, sysConfigName);
            if (File.Exists(source) && File.Exists(target) && Path.GetFullPath(source) != Path.GetFullPath(target))
                File.Copy(source, target, true);
        }
    }
}
