// Stand-in for the BinaryIntellect zip helper (third-party, not served): the calls the updater makes, handed on to System.IO.Compression.
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace BinaryIntellect.ZipUtils
{
    public static class ZipFileHelper
    {
        /// <summary>Extracts every entry under destDir, keeping the folders and overwriting files.</summary>
        public static void ExtractZipFile(string zipFile, string destDir)
        {
            using (ZipArchive zip = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                    Extract(entry, destDir);
            }
        }

        /// <summary>True when the archive holds an entry of that name (path inside the archive).</summary>
        public static bool CheckIsEnteryByName(string zipFile, string entryName)
        {
            using (ZipArchive zip = ZipFile.OpenRead(zipFile))
                return zip.GetEntry(entryName) != null;
        }

        /// <summary>Extracts one entry under destDir, overwriting a file left by an earlier call.</summary>
        public static void ExtractEntry(string zipFile, string destDir, string entryName)
        {
            using (ZipArchive zip = ZipFile.OpenRead(zipFile))
            {
                ZipArchiveEntry entry = zip.GetEntry(entryName);
                if (entry == null)
                    throw new FileNotFoundException("No entry " + entryName + " in " + zipFile);
                Extract(entry, destDir);
            }
        }

        static void Extract(ZipArchiveEntry entry, string destDir)
        {
            string target = Path.Combine(destDir, entry.FullName);
            if (entry.FullName.EndsWith("/"))
            {
                Directory.CreateDirectory(target);
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            entry.ExtractToFile(target, true);
            // a Unix mode kept in the archive (as unzip does): scripts stay executable
            int mode = (entry.ExternalAttributes >> 16) & 0x1FF;
            if (mode != 0 && Environment.OSVersion.Platform == PlatformID.Unix)
                chmod(target.Replace('\\', '/'), mode);
        }

        [DllImport("libc", SetLastError = true)]
        static extern int chmod(string path, int mode);
    }
}
