/*
 * Builds one private install tree per test run by copying the shipped Install folder under the
 * temp directory. It then points the registry's InstallDir at that tree's Prod folder and loads
 * the log, preferences and texts from it. The tree is deleted when the app domain unloads. Root is
 * computed when the class is first used, so tests read Root before touching OBSConst. Scan writes
 * barcode pages into the tree as a multi-page TIFF, building the file byte by byte and chaining
 * each page's directory to the one before.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using DRADEZA;
using Microsoft.Win32;

namespace OBSCapture.Tests
{
    /// <summary>
    /// One install tree per test run: a copy of the shipped Install folder, with Mono's registry
    /// pointing OBSConst at its Prod folder; the workspace preferences and texts are loaded.
    /// </summary>
    public static class RunFolder
    {
        /// <summary>
        /// Static initializers run in textual order, so OutputFolder must stay above Root, whose
        /// Prepare reads it.
        /// </summary>
        public static readonly string OutputFolder = Path.GetDirectoryName(typeof(RunFolder).Assembly.Location);
        public static readonly string Root = Prepare();

        private static string Prepare()
        {
            // The GUID suffix keeps each run's folder distinct from earlier or concurrent runs.
            var run = Path.Combine(Path.GetTempPath(), "obscapture-tests-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(OutputFolder, "Install"), run);
            // A registry path that is already set is kept; otherwise the registry lives inside the
            // run folder and is deleted with it.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH")))
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(run, "registry"));
            }
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => Directory.Delete(run, true);
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\SyviRioScan"))
            {
                // InstallDir is written before LoadWorkspace is called, so OBSConst sees the
                // copied Prod folder.
                key.SetValue("InstallDir", Path.Combine(run, "Prod"));
            }
            LoadWorkspace();
            return run;
        }

        /// <summary>
        /// Apart from Prepare: Mono runs OBSConst's initializer when it compiles a method that
        /// reads it, so that must come after the registry is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void LoadWorkspace()
        {
            // The log is started first, then preferences and texts are read from the files
            // OBSConst locates under the run's Prod folder.
            Utility.InitLog();
            OPI.PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
            OPI.I18n.init("EN-GB", "EN-GB", OBSConst.I18N_FILE);
        }

        /// <summary>
        /// Copies the tree recursively. File.Copy does not overwrite here, so a file already
        /// present at the target would throw.
        /// </summary>
        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (var folder in Directory.GetDirectories(from))
            {
                Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }

        /// <summary>
        /// A scan: one page per text, with that text as a CODE 128 barcode ("-" for a blank page),
        /// written as an uncompressed grey multi-page TIFF (libgdiplus cannot save one).
        /// </summary>
        public static string Scan(string name, params string[] pages)
        {
            // The file goes into the run tree under the given name, which is used unchanged.
            var path = Path.Combine(Root, name);
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                // The header opens a little-endian TIFF. link remembers where the offset of the
                // next page directory must be written; the header's own slot starts as 0.
                writer.Write(new byte[] { 0x49, 0x49, 42, 0 });
                long link = writer.BaseStream.Position;
                writer.Write(0);
                foreach (var text in pages)
                {
                    using (var page = new Bitmap(600, 800))
                    {
                        using (var graphics = Graphics.FromImage(page))
                        {
                            graphics.Clear(Color.White);
                            // A "-" page stays plain white.
                            if (text != "-")
                            {
                                // A 400×150 barcode drawn at (100, 100) fits inside the
                                // 600-pixel-wide page.
                                var barcode = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.CODE_128, Options = new ZXing.Common.EncodingOptions { Width = 400, Height = 150 } };
                                graphics.DrawImage(barcode.Write(text), 100, 100);
                            }
                        }
                        // data is the start of this page's pixel bytes, which its directory points
                        // to.
                        long data = writer.BaseStream.Position;
                        // One byte per pixel, taken from the red channel, row by row: 600 × 800
                        // gives 480000 bytes per page.
                        for (int y = 0; y < page.Height; y++)
                        {
                            for (int x = 0; x < page.Width; x++)
                            {
                                writer.Write(page.GetPixel(x, y).R);
                            }
                        }
                        long ifd = writer.BaseStream.Position;
                        // Each entry is {tag, type, value}, in ascending tag order. The pixel
                        // block is described as a single strip that starts at data and is Width ×
                        // Height bytes long.
                        var tags = new[] { new[] { 256, 4, page.Width }, new[] { 257, 4, page.Height }, new[] { 258, 3, 8 }, new[] { 259, 3, 1 }, new[] { 262, 3, 1 },
                            new[] { 273, 4, (int)data }, new[] { 277, 3, 1 }, new[] { 278, 4, page.Height }, new[] { 279, 4, page.Width * page.Height } };
                        // The directory is a 2-byte count followed by 12-byte entries: 2 + 9 × 12
                        // = 110 bytes, then a 4-byte link.
                        writer.Write((short)tags.Length);
                        foreach (var tag in tags)
                        {
                            writer.Write((short)tag[0]);
                            writer.Write((short)tag[1]);
                            writer.Write(1);
                            // Type-3 values are masked to 16 bits. In a little-endian 4-byte
                            // field, they occupy its first two bytes.
                            writer.Write(tag[1] == 3 ? (tag[2] & 0xFFFF) : tag[2]);
                        }
                        // The link of this directory is written as 0, and the earlier link slot is
                        // patched to point at this directory. The writer then returns past the
                        // zero, and link moves here for the next page. The last page's link stays
                        // 0, ending the chain. With no pages, the header's offset stays 0.
                        long next = writer.BaseStream.Position;
                        writer.Write(0);
                        writer.BaseStream.Position = link;
                        writer.Write((int)ifd);
                        writer.BaseStream.Position = next + 4;
                        link = next;
                    }
                }
            }
            return path;
        }
    }
}
