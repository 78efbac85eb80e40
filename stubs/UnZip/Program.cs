// A stand-in for UnZip.exe, the unpacker frmCloudData runs on a downloaded data package:
//   UnZip.exe 1 "<folder>\<name>.zip"
// unpacks the package into "<folder>\<name>" (the package path minus its last four characters, the folder
// frmCloudData then reads). The exit code is nonzero when the package was unpacked, 0 when it was not.
using System;
using System.IO;
using System.IO.Compression;

namespace UnZip
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // "1" is the unpack command, the only one frmCloudData gives.
            if (args.Length < 2 || args[0] != "1")
            {
                Console.Error.WriteLine("usage: UnZip.exe 1 \"<package>.zip\"");
                return 0;
            }
            string zipPath = args[1];
            string folder = zipPath.Substring(0, zipPath.Length - 4);
            try
            {
                string root = Path.GetFullPath(folder);
                using (ZipArchive zip = ZipFile.OpenRead(zipPath))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        string target = Path.GetFullPath(Path.Combine(root, entry.FullName));
                        if (!target.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal))
                        {
                            throw new IOException("entry outside the folder: " + entry.FullName);
                        }
                        if (entry.FullName.EndsWith("/") || entry.FullName.EndsWith("\\"))
                        {
                            Directory.CreateDirectory(target);
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        // A package unpacked before (a retry or a second download) is overwritten.
                        entry.ExtractToFile(target, true);
                    }
                }
                return 1;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 0;
            }
        }
    }
}
