using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace OblaRio.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void CopyWithProgressEndsAt100()
        {
            string src = Path.GetTempFileName(), dst = src + ".copy";
            byte[] data = new byte[300000];
            new Random(1).NextBytes(data);
            File.WriteAllBytes(src, data);
            var seen = new List<int>();

            new FileInfo(src).CopyTo(new FileInfo(dst), x => seen.Add(x));

            Assert.Equal(new[] { 43, 87, 100 }, seen);
            Assert.Equal(data, File.ReadAllBytes(dst));
            File.Delete(src); File.Delete(dst);
        }

        [Fact]
        public void FlowLabelSpansAndLineDepths()
        {
            var fa = new FlowAnalyze();
            fa.AddLabel("LOOP", 2);
            fa.AddIfs("LOOP", 6);
            fa.AddLabel("INNER", 3);
            fa.AddIfs("INNER", 4);
            fa.AddIfs("", 5);
            // A branch to a label that is defined further down: its span runs from the branch.
            fa.AddIfs("END", 8);
            fa.AddLabel("END", 9);

            Assert.Equal(2, fa.GetLabelTop("LOOP"));
            Assert.Equal(6, fa.GetLabelBottom("LOOP"));
            Assert.Equal(1, fa.GetLabelDepth("INNER"));
            Assert.Equal(-1, fa.GetLabelDepth("NONE"));
            Assert.Equal(8, fa.GetLabelTop("END"));
            Assert.Equal(9, fa.GetLabelBottom("END"));
            Assert.Equal(new[] { 0, 1 }, fa.GetLineDepth(3));
            Assert.Equal(new[] { 0 }, fa.GetLineDepth(5));
            Assert.Equal(new[] { -1 }, fa.GetLineDepth(7));
        }

        // A canonical 16-bit PCM WAVE file.
        static byte[] Wav(ushort channels, uint rate, short[] samples)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            int dataSize = samples.Length * 2;
            w.Write(0x46464952u); w.Write(36 + dataSize); w.Write(0x45564157u);
            w.Write(0x20746d66u); w.Write(16); w.Write((ushort)1); w.Write(channels);
            w.Write(rate); w.Write(rate * channels * 2); w.Write((ushort)(channels * 2)); w.Write((ushort)16);
            w.Write(0x61746164u); w.Write(dataSize);
            foreach (short s in samples) w.Write(s);
            return ms.ToArray();
        }

        [Fact]
        public void StereoToMonoAndHeaderFigures()
        {
            // 1000 stereo frames; the first sample of each frame is 100, the second -100.
            short[] frames = new short[2000];
            for (int i = 0; i < frames.Length; i++) frames[i] = (short)(i % 2 == 0 ? 100 : -100);
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, Wav(2, 8000, frames));
            var mono = new MemoryStream();
            using (var fs = new FileStream(path, FileMode.Open))
            {
                Assert.True(wavconv.RemoveWaveFileStereo(fs, mono, 0));
            }
            File.Delete(path);
            byte[] outBytes = mono.ToArray();

            Assert.Equal(44 + 2000, outBytes.Length);
            Assert.Equal(outBytes.Length - 8, BitConverter.ToInt32(outBytes, 4));
            Assert.Equal(100, BitConverter.ToInt16(outBytes, 44));
            Assert.Equal(100, BitConverter.ToInt16(outBytes, 44 + 1998));

            var check = new WaveFileCheck();
            Assert.True(check.LoadFromStream(new MemoryStream(outBytes)));
            Assert.Equal(0u, check.Channels);
            Assert.Equal(16u, check.BitResolution);
            Assert.Equal(8000u, check.Frequency);
            Assert.Equal(2000u, check.DataSize);
            Assert.Equal(2u, check.BlockSize);
            Assert.Equal(125u, check.Length);
            Assert.Equal("LinearPCM", check.PCMType);
        }

        [Fact]
        public void WaveFileCheckRejectsShortStream()
        {
            Assert.False(new WaveFileCheck().LoadFromStream(new MemoryStream(new byte[36])));
        }

        [Fact]
        public void VolumeListText()
        {
            var vm = new WAVVolumeManager();
            vm.Update("horn.wav", 150, 32000, 16, 0, 64000);
            vm.Update("horn.wav", 80, 32000, 16, 0, 64000);
            string txt = vm.SaveToTexts();
            Assert.Equal("horn.wav,,80,32000,16,0,64000,\r\n", txt);

            var back = new WAVVolumeManager();
            back.LoadParamFromTexts(txt);
            Assert.Equal(80u, back.FindFile("HORN.WAV").mVolume);
            Assert.Null(back.FindFile("bell.wav"));
        }
    }
}
