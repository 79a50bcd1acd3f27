using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace OblaRio.Tests
{
    public class ExportUF2Tests : IDisposable
    {
        readonly string dir = Dialogs.TempDir();

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // A project of main.csv, a sound and a second flow, in this order (IDs 10, 11, 12: A, B, C);
        // the sound's upper-case extension is exported in lower case.
        // The export works in the temp folder of the settings, here the test's own folder.
        Form1 Project(string main)
        {
            var f = Dialogs.Open();
            f.Get<ParamManager>("gAppSettings").SetParam("SYSTEM.TEMPDIR", dir);
            f.Call("OpenProjectFile", Projects.Ssdx(dir, "p.ssdx", "main.csv", main, "HORN.WAV", Projects.Wav(1, 16000, 500), "sub.csv", "wait,100,,\r\n"));
            return f;
        }

        bool Export(Form1 f, string uf2)
        {
            // ExportUF2 also leaves a copy of the image in the current folder.
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                return (bool)f.Call("ExportUF2", uf2, false);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void WritesImageAndCvBlockAsUf2Blocks()
        {
            string uf2 = Path.Combine(dir, "out.uf2");
            var f = Project("play,HORN.WAV,1,\r\ncall,sub.csv,,\r\n");
            f.Call("SetCVValueFromList", 29, 2);

            Assert.True(Export(f, uf2));

            byte[] blocks = File.ReadAllBytes(uf2);
            var payload = new MemoryStream();
            for (int i = 0; i < blocks.Length / 512; i++)
            {
                Assert.Equal(0x100FF000u + 256u * (uint)i, BitConverter.ToUInt32(blocks, 512 * i + 12));
                payload.Write(blocks, 512 * i + 32, 256);
            }
            byte[] data = payload.ToArray();
            Assert.Equal(15728640 + 4096, data.Length);

            // The stand-in's image: name, 0, size (4 bytes), the bytes; an empty name ends it.
            var files = new Dictionary<string, byte[]>();
            int p = 0;
            while (data[p] != 0)
            {
                int end = Array.IndexOf(data, (byte)0, p);
                int size = BitConverter.ToInt32(data, end + 1);
                files[Encoding.UTF8.GetString(data, p, end - p)] = data.Skip(end + 5).Take(size).ToArray();
                p = end + 5 + size;
            }
            Assert.Equal(new[] { "B.wav", "C.csv", "fileinfo.txt", "main.csv" }, files.Keys.OrderBy(k => k, StringComparer.Ordinal));
            Assert.Equal(f.Data("HORN.WAV").mMemory.ToArray(), files["B.wav"]);
            Assert.Equal("play,B.wav,1,\r\ncall,C.csv,,\r\n", Encoding.UTF8.GetString(files["main.csv"]));
            Assert.Equal("wait,100,,\r\n", Encoding.UTF8.GetString(files["C.csv"]));
            string info = Encoding.ASCII.GetString(files["fileinfo.txt"]);
            Assert.StartsWith("main.csv,10,0,0,0,", info);
            Assert.Contains("\nB.wav,11,132,1000,2,1044,\nC.csv,12,0,0,0,12,\n", info);
            Assert.Equal(0xFF, data[15728639]);

            // The CV block: CV n at byte n.
            Assert.Equal(new byte[] { 0, 3, 16 }, data.Skip(15728640).Take(3));
            Assert.Equal(2, data[15728640 + 29]);
        }

        [Fact]
        public void FlowNamingAFileNotInTheProjectFails()
        {
            string uf2 = Path.Combine(dir, "out.uf2");
            var f = Project("play,gone.wav,,\r\n");

            // RenewalCSV says "Not found gone.wav".
            Dialogs.Answer(() => Assert.False(Export(f, uf2)), d => d.Close());
            Assert.False(File.Exists(uf2));
        }

        [Fact]
        public void MainFlowIsFoundUnderItsExactNameOnly()
        {
            var f = Dialogs.Open();
            f.Call("RegisterImportFile", Projects.File(dir, "Main.csv", "wait,100,,\r\n"));
            Assert.False((bool)f.Call("CheckMainCsv"));
        }

        // ExportDSFS, the flat image: its flows stay usable, and a flow naming a missing file leaves no image.
        [Fact]
        public void FlatExportKeepsFlowsAndStopsOnAMissingFile()
        {
            string dsfs = Path.Combine(dir, "out.bin");
            var f = Project("play,HORN.WAV,1,\r\n");
            f.Call("SetSoundDataInfo");
            f.Call("SetCVDataInfo", "CVDEFAULT.BIN");

            f.Call("ExportDSFS", dsfs);
            Assert.True(File.Exists(dsfs));
            Assert.Equal(12, f.Data("sub.csv").mMemory.Length);

            f.Call("RegisterImportFile", Projects.File(dir, "bad.csv", "play,gone.wav,,\r\n"));
            Dialogs.Answer(() => f.Call("ExportDSFS", dsfs), d => d.Close());
            Assert.False(File.Exists(dsfs));
        }
    }
}
