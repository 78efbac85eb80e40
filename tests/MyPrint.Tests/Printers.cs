/*
 * Fake printers for the print tests. TcpPrinter listens on a loopback port and keeps each
 * connection's bytes as one job, and EscPos turns those bytes into text lines. PdfPrinter prints
 * through a driver queue whose PDFs land in a spool folder: callers take an Existing snapshot
 * before printing, NewPages waits for the new files and orders them, and Text or TextShows reads
 * them. Tests in this assembly run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MyModel;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MyPrint.Tests
{
    /// <summary>A port printer on 127.0.0.1: keeps the bytes of every connection (one ticket each).</summary>
    sealed class TcpPrinter : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, read back through Port after Start.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly List<byte[]> jobs = new List<byte[]>();
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public TcpPrinter()
        {
            listener.Start();
            new Thread(() =>
            {
                // Dispose stops the listener, which makes AcceptTcpClient throw; the empty catch
                // ends this thread that way.
                try
                {
                    while (true)
                    {
                        // One connection is one job: CopyTo reads until the client closes, then
                        // the bytes are stored under the lock that Tickets also takes.
                        using (TcpClient c = listener.AcceptTcpClient())
                        {
                            MemoryStream ms = new MemoryStream();
                            c.GetStream().CopyTo(ms);
                            lock (jobs) jobs.Add(ms.ToArray());
                        }
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// A non-driver setting that points at this listener's address and port.
        /// </summary>
        public NorralinPrinterSetting Setting(string name, int type, string template) => new NorralinPrinterSetting
        {
            Name = name, Type = type, status = "1", isDriver = false, template = template,
            noDrivePortType = "2", printerIp = "127.0.0.1:" + Port,
        };

        /// <summary>Waits for count tickets (and a quiet second after), returns their text lines.</summary>
        public List<List<string>> Tickets(int count)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Gives up after 60 s without failing; the caller's assertions then see fewer tickets.
            while (sw.Elapsed.TotalSeconds < 60)
            {
                lock (jobs) if (jobs.Count >= count) break;
                Thread.Sleep(100);
            }
            // The extra wait lets a job that arrives after the count is reached still be included;
            // all jobs are returned, possibly more than count.
            Thread.Sleep(1500);
            lock (jobs) return jobs.Select(EscPos.Lines).ToList();
        }

        public void Dispose() => listener.Stop();
    }

    static class EscPos
    {
        static readonly Encoding Gb = Encoding.GetEncoding("GB18030");
        /// <summary>
        /// Matches ESC/POS command sequences with their argument bytes: two after ESC $ and GS V;
        /// one after FS !, ESC !, ESC a, ESC E and the others in that set; none after ESC @, ESC S
        /// and CAN.
        /// </summary>
        static readonly Regex Commands = new Regex(@"\x1B\$[\s\S]{2}|\x1DV[\s\S]{2}|(\x1C!|\x1B[!aEMd ]|\x1D[B!])[\s\S]|\x1B[@S]|\x18");

        /// <summary>Printed text lines: GB18030 decoded, ESC/POS commands removed.</summary>
        public static List<string> Lines(byte[] data) =>
            Commands.Replace(Gb.GetString(data), "").Split('\n').Select(l => l.TrimEnd()).Where(l => l != "").ToList();

        /// <summary>Column (CJK = 2) where text starts in line.</summary>
        public static int Column(string line, string text) => PrintCommand.GetStrLen(line.Substring(0, line.IndexOf(text)));
    }

    /// <summary>A driver printer: the cups-pdf queue POS80 made by scripts/cups.sh.</summary>
    static class PdfPrinter
    {
        public const string Queue = "POS80";
        /// <summary>
        /// Folder where the PDFs of this queue are written.
        /// </summary>
        static readonly string Dir = "/var/spool/cups-pdf/" + Queue;

        public static NorralinPrinterSetting Setting(string name, int type) => new NorralinPrinterSetting
        {
            Name = name, Type = type, status = "1", isDriver = true, sysName = Queue, template = "0",
        };

        /// <summary>
        /// Empty when the folder does not exist yet, so a snapshot taken before the first print
        /// still works.
        /// </summary>
        public static string[] Existing() => Directory.Exists(Dir) ? Directory.GetFiles(Dir, "*.pdf") : new string[0];

        /// <summary>
        /// Waits for count new PDFs holding marker (other test runs may print to the same queue)
        /// and returns them in job order.
        /// </summary>
        public static List<string> NewPages(string[] before, int count, string marker)
        {
            // Every new file seen so far, mapped to its text; files without the marker stay here
            // so they are not read again.
            Dictionary<string, string> pages = new Dictionary<string, string>();
            Stopwatch sw = Stopwatch.StartNew();
            Stopwatch quiet = Stopwatch.StartNew();
            while (sw.Elapsed.TotalSeconds < 90)
            {
                foreach (string f in Existing().Except(before).Except(pages.Keys).ToArray())
                {
                    // Half a second before reading gives the file time to be written out.
                    Thread.Sleep(500);
                    pages[f] = Text(f);
                    // quiet measures the time since the last new file was seen.
                    quiet.Restart();
                }
                // enough pages and nothing new for 3 s
                if (pages.Values.Count(t => t.Contains(marker)) >= count && quiet.Elapsed.TotalSeconds > 3) break;
                Thread.Sleep(200);
            }
            // Only marker pages, ordered by the job number in names like job_12; a name without
            // one makes int.Parse throw.
            return pages.Where(p => p.Value.Contains(marker))
                .OrderBy(p => int.Parse(Regex.Match(Path.GetFileName(p.Key), @"job_(\d+)").Groups[1].Value))
                .Select(p => p.Key).ToList();
        }

        public static string Text(string pdf)
        {
            // -layout keeps column positions and "-" sends the text to standard output, which is
            // read fully before WaitForExit so a full pipe cannot block the child.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        /// <summary>Number of text-showing operators (Tj, TJ) in the PDF's content streams.</summary>
        public static int TextShows(string pdf)
        {
            byte[] data = File.ReadAllBytes(pdf);
            // Latin-1 maps each byte to one char, so string indexes are byte offsets into data.
            string raw = Encoding.GetEncoding("ISO-8859-1").GetString(data);
            int count = 0;
            foreach (Match m in Regex.Matches(raw, @"stream\r?\n"))
            {
                // Stream data starts right after the keyword's line break.
                int start = m.Index + m.Length;
                int end = raw.IndexOf("endstream", start);
                try
                {
                    // Skips the two-byte zlib header, since DeflateStream reads raw deflate data;
                    // streams that are not deflate, and matches that fall inside endstream, throw
                    // and are skipped.
                    using (DeflateStream z = new DeflateStream(new MemoryStream(data, start + 2, end - start - 2), CompressionMode.Decompress))
                    using (StreamReader r = new StreamReader(z, Encoding.GetEncoding("ISO-8859-1")))
                    {
                        // Counts Tj and TJ operators as whole words.
                        count += Regex.Matches(r.ReadToEnd(), @"T[jJ]\b").Count;
                    }
                }
                catch (Exception) { }
            }
            return count;
        }
    }
}
