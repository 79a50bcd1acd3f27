/*
 * Reads a WAVE file's header into a WavHeader and derives the sample rate, format name, duration
 * in milliseconds, data and block sizes, and a mono/stereo code with bit resolution. LoadFromFile
 * opens the file and hands the stream to LoadFromStream. LoadFromStream reads the fixed fields in
 * order, skips chunks until data, then fills the public fields. It returns false only for a short
 * stream, a missing RIFF ID or a missing data chunk.
 */
using System;

namespace OblaRio
{
    class WaveFileCheck
    {
        /// <summary>
        /// Field order matches the canonical 44-byte header. Each ID array holds 4 bytes once
        /// loaded.
        /// </summary>
        public struct WavHeader
        {
            public byte[] riffID; //[4];
            public uint size;
            public byte[] wavID; //[4];
            public byte[] fmtID; //[4];
            public uint fmtSize;
            public ushort format;
            public ushort channels;
            public uint sampleRate;
            public uint bytePerSec;
            public ushort blockSize;
            public ushort bit;
            public byte[] dataID; //[4];
            public uint dataSize;
        };

        /// <summary>
        /// On a new instance the ID arrays stay null until LoadFromStream fills them.
        /// </summary>
        public WavHeader Header;
        public uint Frequency;
        public uint BitResolution;
        public uint Channels;
        public string PCMType;
        public uint Length;
        public uint DataSize;
        public uint BlockSize;

        public WaveFileCheck()
        {
            Header = new WavHeader();
        }
        public bool LoadFromFile(string inFileName, string inVariableName)
        {
            // The file is opened read-only and closed when LoadFromStream returns.
            using (var fs = new System.IO.FileStream(inFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                return LoadFromStream(fs);
            }
        }

        public bool LoadFromStream(System.IO.Stream inStream)
        {
            // 36 bytes cover the RIFF header, the fmt tag and size, and the 16 fixed fmt bytes
            // read below, so a stream no longer than that is rejected before any read.
            if (inStream.Length <= 36)
            {
                System.Console.WriteLine("RIFF File Size broken.");
                return (false);
            }
            // Disposing the reader closes inStream, so a caller's stream cannot be reused after
            // this call.
            using (System.IO.BinaryReader br = new System.IO.BinaryReader(inStream))
            {
                // These reads take the fmt chunk to follow the WAVE ID directly. Only the RIFF ID
                // is compared afterwards.
                Header.riffID = br.ReadBytes(4);
                Header.size = br.ReadUInt32();
                Header.wavID = br.ReadBytes(4);
                Header.fmtID = br.ReadBytes(4);
                Header.fmtSize = br.ReadUInt32();
                Header.format = br.ReadUInt16();
                Header.channels = br.ReadUInt16();
                Header.sampleRate = br.ReadUInt32();
                Header.bytePerSec = br.ReadUInt32();
                Header.blockSize = br.ReadUInt16();
                Header.bit = br.ReadUInt16();

                if (Header.riffID[0] != (byte)'R' || Header.riffID[1] != (byte)'I' || Header.riffID[2] != (byte)'F' || Header.riffID[3] != (byte)'F')
                {
                    System.Console.WriteLine("RIFF chunk ID error. Not Found RIFF.");
                    return (false);
                }

                // For fmt sizes over 16, the ushort read here is the count of extra bytes, which
                // are skipped two at a time. For example, a 20-byte IMA ADPCM fmt with count 2
                // skips one ushort.
                if (Header.fmtSize > 16)
                {
                    ushort exbytes = br.ReadUInt16();
                    for (int i = 0; i < (exbytes >> 1); i++)
                    {
                        ushort dummy = br.ReadUInt16();
                    }
                }

                Header.dataID = br.ReadBytes(4);
                // Chunks before data, such as the fact chunk of compressed formats or a LIST
                // chunk, are skipped by their size to reach the data ID. A stream that ends
                // first has no data chunk.
                while (Header.dataID.Length < 4 || Header.dataID[0] != (byte)'d' || Header.dataID[1] != (byte)'a' || Header.dataID[2] != (byte)'t' || Header.dataID[3] != (byte)'a')
                {
                    if (Header.dataID.Length < 4)
                    {
                        System.Console.WriteLine("data chunk ID error. Not Found data.");
                        return (false);
                    }
                    // The size after an unwanted tag is read, and the body is skipped by seeking
                    // past it.
                    uint size = br.ReadUInt32();
                    br.BaseStream.Seek(size, System.IO.SeekOrigin.Current);
                    Header.dataID = br.ReadBytes(4);
                }
                Header.dataSize = br.ReadUInt32();

                // Other formats only print a warning. The fields below are still filled, and
                // PCMType keeps its earlier value.
                if (Header.format != 1 && Header.format != 0x11)
                {
                    System.Console.WriteLine("Format ID of the Wave file is not LPCM(1) orADPCM(17).");
                }
                {
                    Frequency = Header.sampleRate;
                    switch (Header.format)
                    {
                        case 0x01:
                            PCMType = "LinearPCM";
                            break;
                        case 0x11:
                            PCMType = "IMA ADPCM";
                            break;
                    }
                    uint blocksize = Header.dataSize / Header.blockSize;
                    DataSize = Header.dataSize;
                    BlockSize = Header.blockSize;
                    // Bytes per sample: 16-bit gives 2, 8-bit gives 1, and 4-bit gives 0.
                    uint bit = (uint)Header.bit >> 3;
                    // For 176400 bytes of 44100 Hz 16-bit stereo: 176400 * 1000 / 44100 = 4000,
                    // then / 2 / 2 = 1000 ms.
                    double time = (double)Header.dataSize * (double)1000 / (double)Frequency;
                    if (bit != 0)
                    {
                        time = time / bit / Header.channels;
                    }
                    else
                    {
                        // Below 8 bits each byte holds two samples. 11025 bytes of 4-bit mono at
                        // 22050 Hz give 500 * 2 = 1000 ms.
                        time = time * 2 / (double)Header.channels;
                    }
                    // Convert.ToUInt32 rounds to the nearest integer, with halves going to even.
                    Length = System.Convert.ToUInt32(time);
                }


                // The key is channels * 10 + bytes per sample, so stereo 16-bit gives 22.
                long MixChannel = Header.channels * 10 + (Header.bit >> 3); //MixChannelBit
                switch (MixChannel)
                {
                    // Any mono depth under 8 bits lands here and is reported as 4-bit. Channels
                    // holds 0 for mono and 1 for stereo, not the channel count.
                    case 10:    //mono 4bit
                        Channels = 0;
                        BitResolution = 4;
                        break;
                    case 11:   //mono 8bit
                        Channels = 0;
                        BitResolution = 8;
                        break;
                    case 12: //mono 16bit
                        Channels = 0;
                        BitResolution = 16;
                        break;
                    case 21:   //stereo 8bit
                        Channels = 1;
                        BitResolution = 8;
                        break;
                    case 22:  //stereo 16bit
                        Channels = 1; 
                        BitResolution = 16;
                        break;
                    // Other combinations, such as more than two channels, report Channels 9 and
                    // BitResolution 99.
                    default:
                        Channels = 9;
                        BitResolution = 99;
                        break;
                }
            }

            return (true);
        }
    }
}
