using System;

namespace OblaRio.uf2
{
    /// <summary>
    /// Turns a flash image into UF2 blocks for the RP2040 boot drive.
    /// </summary>
    public static class Uf2Converter
    {
        const uint UF2_MAGIC_START0 = 0x0A324655;
        const uint UF2_MAGIC_START1 = 0x9E5D5157;
        const uint UF2_MAGIC_END = 0x0AB16F30;
        const uint UF2_FLAG_FAMILYID_PRESENT = 0x00002000;
        const uint RP2040_FAMILY_ID = 0xE48BFF56;

        const int BLOCK_SIZE = 512;
        const int PAYLOAD_SIZE = 256;
        const int DATA_OFFSET = 32;

        /// <summary>
        /// One 512-byte block per 256 bytes of data, at consecutive addresses from inAddress; the
        /// last block is padded with zeros.
        /// </summary>
        public static byte[] BytesToUf2(uint inAddress, byte[] inData)
        {
            int numBlocks = (inData.Length + PAYLOAD_SIZE - 1) / PAYLOAD_SIZE;
            byte[] outBuf = new byte[numBlocks * BLOCK_SIZE];

            for (int i = 0; i < numBlocks; i++)
            {
                int pos = i * BLOCK_SIZE;

                WriteUInt32(outBuf, pos + 0, UF2_MAGIC_START0);
                WriteUInt32(outBuf, pos + 4, UF2_MAGIC_START1);
                WriteUInt32(outBuf, pos + 8, UF2_FLAG_FAMILYID_PRESENT);
                WriteUInt32(outBuf, pos + 12, inAddress + (uint)(i * PAYLOAD_SIZE));
                WriteUInt32(outBuf, pos + 16, PAYLOAD_SIZE);
                WriteUInt32(outBuf, pos + 20, (uint)i);
                WriteUInt32(outBuf, pos + 24, (uint)numBlocks);
                WriteUInt32(outBuf, pos + 28, RP2040_FAMILY_ID);

                // The 476-byte data area holds the payload, then zeros.
                int len = Math.Min(PAYLOAD_SIZE, inData.Length - i * PAYLOAD_SIZE);
                Array.Copy(inData, i * PAYLOAD_SIZE, outBuf, pos + DATA_OFFSET, len);

                WriteUInt32(outBuf, pos + BLOCK_SIZE - 4, UF2_MAGIC_END);
            }

            return outBuf;
        }

        // UF2 fields are little endian.
        static void WriteUInt32(byte[] outBuf, int inPos, uint inValue)
        {
            outBuf[inPos + 0] = (byte)inValue;
            outBuf[inPos + 1] = (byte)(inValue >> 8);
            outBuf[inPos + 2] = (byte)(inValue >> 16);
            outBuf[inPos + 3] = (byte)(inValue >> 24);
        }
    }
}
