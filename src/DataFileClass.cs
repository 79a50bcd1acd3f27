using System.IO;

namespace OblaRio
{
    /// <summary>
    /// One file of the project (a sound or a sound flow) held in memory with its WAV figures.
    /// </summary>
    public class DataFileClass
    {
        public string mFileName = "";
        public string mFileType = "";
        public MemoryStream mMemory = new MemoryStream();
        public int mFileSize;
        public uint mVolume = 100;
        public uint mWavLength;
        public uint mWavChannel;
        public uint mWavBit;
        public uint mWavSampleRate;
        public uint mWavBlockSize;
        public uint mWavDataSize;
        public uint mFileID;
    }
}
