/*
 * Tests the program's helper classes without a window: the copy with a progress callback,
 * FlowAnalyze's label spans and line depths, the wavconv conversions and resamplers,
 * WaveFileCheck's header reading, and WAVVolumeManager's text form. Wave input is built in memory
 * by Wav, so each expected byte count and header figure follows from the frame count, channels and
 * rate. Outputs are read at fixed offsets: the rate at 24, the data size at 40, and the samples
 * from 44.
 */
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
            // GetTempFileName creates the source file, and the copy goes beside it under a new
            // name.
            string src = Path.GetTempFileName(), dst = src + ".copy";
            byte[] data = new byte[300000];
            new Random(1).NextBytes(data);
            File.WriteAllBytes(src, data);
            var seen = new List<int>();

            new FileInfo(src).CopyTo(new FileInfo(dst), x => seen.Add(x));

            // seen holds every progress call in order; the last one is 100, and the copy's bytes
            // equal the source.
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
            // A branch with an empty label name; row 5 ends up in LOOP's span only, so this branch
            // makes no span of its own.
            fa.AddIfs("", 5);
            // A branch to a label that is defined further down: its span runs from the branch.
            fa.AddIfs("END", 8);
            fa.AddLabel("END", 9);

            // LOOP runs from its label at 2 to its branch at 6. INNER, from 3 to 4, lies inside
            // it, so its depth is 1, and an unknown label gives -1.
            Assert.Equal(2, fa.GetLabelTop("LOOP"));
            Assert.Equal(6, fa.GetLabelBottom("LOOP"));
            Assert.Equal(1, fa.GetLabelDepth("INNER"));
            Assert.Equal(-1, fa.GetLabelDepth("NONE"));
            Assert.Equal(8, fa.GetLabelTop("END"));
            Assert.Equal(9, fa.GetLabelBottom("END"));
            // Row 3 lies in LOOP and INNER, which gives depths 0 and 1. Row 5 is only in LOOP, and
            // row 7 is in no span, which gives -1.
            Assert.Equal(new[] { 0, 1 }, fa.GetLineDepth(3));
            Assert.Equal(new[] { 0 }, fa.GetLineDepth(5));
            Assert.Equal(new[] { -1 }, fa.GetLineDepth(7));
        }

        // A canonical 16-bit PCM WAVE file; with a list, a 4-byte LIST chunk between fmt and data.
        static byte[] Wav(ushort channels, uint rate, short[] samples, bool list = false)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            int dataSize = samples.Length * 2;
            // The first size counts all bytes after the first 8: 36 header bytes, the samples, and
            // 12 more for the optional chunk (8 bytes of header and 4 of body).
            w.Write(0x46464952u); w.Write(36 + dataSize + (list ? 12 : 0)); w.Write(0x45564157u);
            w.Write(0x20746d66u); w.Write(16); w.Write((ushort)1); w.Write(channels);
            // Byte rate and block size follow from 2 bytes per sample: 8000 Hz stereo gives 32000
            // and 4.
            w.Write(rate); w.Write(rate * channels * 2); w.Write((ushort)(channels * 2)); w.Write((ushort)16);
            if (list) { w.Write(0x5453494Cu); w.Write(4); w.Write(0x4F464E49u); }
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
                // With 0 as the last argument, the output keeps only 100s, so it holds the first
                // sample of each frame.
                Assert.True(wavconv.RemoveWaveFileStereo(fs, mono, 0));
            }
            File.Delete(path);
            byte[] outBytes = mono.ToArray();

            // 1000 kept samples of 2 bytes each follow the 44-byte header.
            Assert.Equal(44 + 2000, outBytes.Length);
            // The header's first size is rewritten to the new length minus 8.
            Assert.Equal(outBytes.Length - 8, BitConverter.ToInt32(outBytes, 4));
            Assert.Equal(100, BitConverter.ToInt16(outBytes, 44));
            Assert.Equal(100, BitConverter.ToInt16(outBytes, 44 + 1998));

            var check = new WaveFileCheck();
            Assert.True(check.LoadFromStream(new MemoryStream(outBytes)));
            // Channels reads 0 for this mono output. Length is 125 for 1000 samples at 8000 Hz,
            // which is the time in milliseconds.
            Assert.Equal(0u, check.Channels);
            Assert.Equal(16u, check.BitResolution);
            Assert.Equal(8000u, check.Frequency);
            Assert.Equal(2000u, check.DataSize);
            Assert.Equal(2u, check.BlockSize);
            Assert.Equal(125u, check.Length);
            Assert.Equal("LinearPCM", check.PCMType);

            // A LIST chunk between fmt and data is passed over to the data chunk.
            var listed = new WaveFileCheck();
            // The listed file is still stereo: 4000 data bytes with a block size of 4 make 1000
            // frames, so again 125 ms.
            Assert.True(listed.LoadFromStream(new MemoryStream(Wav(2, 8000, frames, true))));
            Assert.Equal(4000u, listed.DataSize);
            Assert.Equal(125u, listed.Length);
        }

        [Fact]
        public void ResampleTo32000AndChangeVolume()
        {
            // A 44.1 kHz ramp of 441 samples becomes 320; sample j lies at source position j * 441 / 320.
            short[] ramp = new short[441];
            for (int i = 0; i < ramp.Length; i++) ramp[i] = (short)(i * 10);
            var resampled = new MemoryStream();
            wavconv.ResampleWaveFile(new MemoryStream(Wav(1, 44100, ramp)), resampled);
            byte[] r = resampled.ToArray();
            // 441 samples at 44100 Hz come out at 32000 Hz as 441 * 32000 / 44100 = 320 samples,
            // which is 640 data bytes.
            Assert.Equal(new[] { 32000, 640 }, new[] { BitConverter.ToInt32(r, 24), BitConverter.ToInt32(r, 40) });
            for (int j = 0; j < 320; j++)
                Assert.InRange(BitConverter.ToInt16(r, 44 + 2 * j), 10 * j * 441 / 320.0 - 2, 10 * j * 441 / 320.0 + 2);

            byte[] ramp8 = new byte[128], out8 = new byte[92];
            for (int i = 0; i < ramp8.Length; i++) ramp8[i] = (byte)(i * 2);
            // The ratio passed is output over input. 92 outputs reach source position 91 * 441 /
            // 320 ≈ 125.4, inside the 128 input bytes, and 2 * 125.4 still fits in a byte.
            wavconv.Resampler_interp8(ramp8, out8, 320 / 441.0, out8.Length);
            for (int j = 0; j < out8.Length; j++)
                Assert.InRange(out8[j], 2 * j * 441 / 320.0 - 1, 2 * j * 441 / 320.0 + 1);

            // A sine of period 100 samples keeps its shape (within 2 %) away from the ends.
            Func<double, double> wave = p => 10000 * Math.Sin(2 * Math.PI * p / 100);
            short[] sine = new short[441], outSinc = new short[320];
            for (int i = 0; i < sine.Length; i++) sine[i] = (short)wave(i);
            wavconv.Resampler_sinc(sine, outSinc, 320 / 441.0, outSinc.Length);
            // Outputs 20 to 299 are checked, away from both ends; 200 is 2 % of the amplitude of
            // 10000.
            for (int j = 20; j < 300; j++)
                Assert.InRange(outSinc[j], wave(j * 441 / 320.0) - 200, wave(j * 441 / 320.0) + 200);

            // Halving the volume of 1000 stereo frames (100, -100) scales all 2000 samples.
            short[] frames = new short[2000];
            for (int i = 0; i < frames.Length; i++) frames[i] = (short)(i % 2 == 0 ? 100 : -100);
            var quiet = new MemoryStream();
            // A factor of 0.5 halves each sample, so the last frame reads 50 and -50.
            wavconv.ChangeVolumeWaveFile(new MemoryStream(Wav(2, 32000, frames)), quiet, 0.5f);
            byte[] q = quiet.ToArray();
            // The size stays the same: all 2000 samples, 4000 bytes, after the header.
            Assert.Equal(44 + 4000, q.Length);
            Assert.Equal(new[] { q.Length - 8, 4000 }, new[] { BitConverter.ToInt32(q, 4), BitConverter.ToInt32(q, 40) });
            Assert.Equal(new short[] { 50, -50 }, new[] { BitConverter.ToInt16(q, 44 + 3996), BitConverter.ToInt16(q, 44 + 3998) });
        }

        [Fact]
        public void WaveFileCheckRejectsShortStream()
        {
            // A stream of 36 bytes, shorter than the 44-byte header of every test file, fails to
            // load.
            Assert.False(new WaveFileCheck().LoadFromStream(new MemoryStream(new byte[36])));
        }

        [Fact]
        public void VolumeListText()
        {
            var vm = new WAVVolumeManager();
            vm.Update("horn.wav", 150, 32000, 16, 0, 64000);
            // A second Update of the same file replaces its entry, so a single line with volume 80
            // remains.
            vm.Update("horn.wav", 80, 32000, 16, 0, 64000);
            string txt = vm.SaveToTexts();
            Assert.Equal("horn.wav,,80,32000,16,0,64000,\r\n", txt);

            var back = new WAVVolumeManager();
            back.LoadParamFromTexts(txt);
            // FindFile matches HORN.WAV to horn.wav, so case is ignored; a name never loaded gives
            // null.
            Assert.Equal(80u, back.FindFile("HORN.WAV").mVolume);
            Assert.Null(back.FindFile("bell.wav"));
        }
    }
}
