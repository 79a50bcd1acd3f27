/*
 * Converts 300 bytes to UF2 and checks the header fields, payload and end marker of the second
 * 512-byte block.
 */
using System;
using Xunit;

namespace OblaRio.Tests
{
    public class Uf2ConverterTests
    {
        [Fact]
        public void BlocksCarryFieldsAndPayload()
        {
            byte[] data = new byte[300];
            for (int i = 0; i < data.Length; i++) data[i] = (byte)(i + 1);

            byte[] blocks = uf2.Uf2Converter.BytesToUf2(0x100FF000, data);

            // 300 bytes at 256 per block makes two blocks, or 2 × 512 = 1024 bytes.
            Assert.Equal(1024, blocks.Length);
            Func<int, uint> u32 = p => BitConverter.ToUInt32(blocks, 512 + p);
            // Target 0x100FF000 + 256 = 0x100FF100, with a 256-byte payload in block 1 of 2.
            Assert.Equal(new uint[] { 0x0A324655, 0x9E5D5157, 0x2000, 0x100FF100, 256, 1, 2, 0xE48BFF56 },
                new[] { u32(0), u32(4), u32(8), u32(12), u32(16), u32(20), u32(24), u32(28) });
            Assert.Equal(0x0AB16F30u, u32(508));
            Assert.Equal(0x100FF000u, BitConverter.ToUInt32(blocks, 12));
            Assert.Equal(data[256], blocks[512 + 32]);
            Assert.Equal(data[299], blocks[512 + 32 + 43]);
            // Bytes 256 to 299, which is 44 bytes, start at offset 32. The remaining 432 bytes are
            // zero.
            Assert.All(new ArraySegment<byte>(blocks, 512 + 32 + 44, 476 - 44), b => Assert.Equal(0, b));
        }
    }
}
