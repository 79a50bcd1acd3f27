/*
 * Rewrites RIFF WAVE data held in streams in four ways: keeping only the fmt and data chunks,
 * folding stereo to mono, resampling toward 8, 16 or 32 kHz, and scaling volume. Each whole-file
 * method first checks the RIFF and WAVE IDs. It then walks chunks, each a 4-byte tag and a 4-byte
 * size, skips the ones it does not handle, rewrites fmt, processes data and stops after it.
 * RemoveWaveFileStereo, ResampleWaveFile and ChangeVolumeWaveFile first run checkFileSize on an
 * in-memory copy of the input to size the new RIFF header, then read the input again from the
 * start. The array methods at the top do the per-sample resampling and volume work for the last
 * two.
 */
using System;
using System.IO;

namespace OblaRio
{
	class wavconv
	{
		/// <summary>
		/// Linear interpolation resampler. Output sample cnt is taken at input position cnt /
		/// freqrate, so a freqrate below 1 yields fewer output samples than input samples. It
		/// writes inDestSize samples, so outBuf must hold at least that many.
		/// </summary>
		public static void Resampler_interp(short[] inBuf, short[] outBuf, double freqrate, int inDestSize)
		{
			int inSourcePos;
			double x;
			double sample;

			for (int cnt = 0; cnt < inDestSize; cnt++)
			{
				sample = (double)0.0f;
				// With freqrate 320/441, each output step moves 441/320 = 1.378125 input samples.
				// Output 10 therefore lands at 13.78125 and reads input samples 13 and 14.
				inSourcePos = (int)Math.Truncate(cnt * (1 / freqrate));
				// The weight is the fractional part of the source position above (0.78 in that
				// example). For freqrate 1.0 it is always 0, so samples are copied unchanged.
				x = cnt * (1 / freqrate) - inSourcePos;
				// Both neighbours exist, so the two samples are mixed by distance. The mix always
				// lies between them, so the short cast below cannot overflow.
				if (inSourcePos >= 0 && (inSourcePos + 1) < inBuf.Length)
				{
					sample = inBuf[inSourcePos] * (1.0 - x) + inBuf[inSourcePos + 1] * x;
				}
				else if ((inSourcePos + 1) >= inBuf.Length)
				{
					// At the last input index there is no next sample, so that sample is repeated.
					sample = inBuf[inSourcePos];

				}
				// The cast truncates toward zero, so 100.9 becomes 100 and -100.9 becomes -100.
				outBuf[cnt] = (short)sample;
			}
		}
		/// <summary>
		/// Same linear interpolation as Resampler_interp, on unsigned 8-bit samples. The result
		/// lies between two byte values, so the byte cast keeps it in 0..255.
		/// </summary>
		public static void Resampler_interp8(byte[] inBuf, byte[] outBuf, double freqrate, int inDestSize)
		{
			int inSourcePos;
			double x;
			double sample;

			for (int cnt = 0; cnt < inDestSize; cnt++)
			{
				sample = (double)0.0f;
				inSourcePos = (int)Math.Truncate(cnt * (1 / freqrate));
				x = cnt * (1 / freqrate) - inSourcePos;

				if (inSourcePos >= 0 && (inSourcePos + 1) < inBuf.Length)
				{
					sample = inBuf[inSourcePos] * (1.0 - x) + inBuf[inSourcePos + 1] * x;
				}
				else if ((inSourcePos + 1) >= inBuf.Length)
				{
					sample = inBuf[inSourcePos];

				}
				outBuf[cnt] = (byte)sample;
			}
		}
		/// <summary>
		/// Band-limited resampler. Each output sample sums up to 33 input samples around the source
		/// position, 16 on each side. Each is weighted by sinc of its distance scaled by freqrate,
		/// which widens the filter and lowers its cutoff when freqrate is below 1.
		/// </summary>
		public static void Resampler_sinc(short[] inBuf, short[] outBuf, double freqrate, int inDestSize)
		{
			int inSourcePos;
			double x;
			double smp;

			for (int cnt = 0; cnt < inDestSize; cnt++)
			{
				smp = (double)0.0f;
				inSourcePos = (int)Math.Truncate(cnt * (1 / freqrate));
				x = cnt * (1 / freqrate) - inSourcePos;
				// Taps falling outside inBuf are left out, so near the edges fewer terms are
				// summed. The final multiply by freqrate offsets the gain of about 1/freqrate that
				// the widened sinc adds.
				for (int index = -16; index <= 16; index++)
				{
					if (((inSourcePos + index) >= 0) && ((inSourcePos + index) < inBuf.Length))
					{
						// With freqrate 1.0 and x 0, sinc is 1 at index 0 and about 0 at the other
						// integers, so the input sample passes through almost unchanged.
						smp += inBuf[inSourcePos + index] * sinc(((double)index - x) * freqrate);
					}
				}
				// A sum outside short range saturates to -32768..32767.
				outBuf[cnt] = (short)Math.Max(-0x8000, Math.Min(0x7fff, freqrate * smp));
			}
		}
		/// <summary>
		/// Scales each signed 16-bit sample by inVolume, clamps to -32768..32767, then truncates.
		/// For example, 20000 at volume 2.0 gives 40000, which is stored as 32767.
		/// </summary>
		public static void VolumeChange_16bitSigned(short[] inBuf, short[] outBuf, double inVolume, int inDestSize)
		{
			double buf;

			for (int cnt = 0; cnt < inDestSize; cnt++)
			{
				buf = (double)0.0f;
				buf = (double)inBuf[cnt] * inVolume;
				if (buf > (double)0x7fff)
				{
					buf = (double)0x7fff;
				}
				else if (buf < (double)-0x8000)
				{
					buf = (double)-0x8000;
				}
				outBuf[cnt] = (short)buf;

			}
		}
		/// <summary>
		/// Unsigned 8-bit PCM is centred on 128, so volume 0 gives 128 everywhere. Results are
		/// clamped to 0..255 and truncated.
		/// </summary>
		public static void VolumeChange_8bit(byte[] inBuf, byte[] outBuf, double inVolume, int inDestSize)
		{
			double buf = (double)0.0f;

			for (int cnt = 0; cnt < inDestSize; cnt++)
			{
				// 200 at volume 0.5 gives (200 - 128) * 0.5 + 128 = 164. 10 at volume 2.0 gives
				// -108, which is clamped to 0. Volume 1.0 returns every byte unchanged.
				buf = ((double)inBuf[cnt] - 128.0) * inVolume + 128.0;
				if (buf > (double)255)
				{
					buf = (double)255;
				}
				else if (buf < 0.0)
				{
					buf = 0.0;
				}
				outBuf[cnt] = (byte)buf;
			}
		}

		/// <summary>
		/// Normalised sinc, sin(pi x) / (pi x). An input of 0 returns the limit 1 instead of
		/// dividing 0 by 0, which would give NaN.
		/// </summary>
		static double sinc(double inX)
		{
			if (inX == 0.0)
			{
				return 1.0;
			}
			return System.Math.Sin(System.Math.PI * inX) / (System.Math.PI * inX);
		}

		/// <summary>
		/// Copies a WAVE file into outStream, keeping only the RIFF header, fmt and data chunks and
		/// dropping LIST and any other chunks (such as fact), whose bodies are skipped. Disposing
		/// the BinaryReader also closes inStream.
		/// </summary>
		public static void RemoveWaveFileChunk(FileStream inStream, MemoryStream outStream)
		{
			byte buf;

			uint IDTag;
			uint size;
			uint ChildTag;

			bool dataChunk = false;

			long filesize = inStream.Length;
			inStream.Seek(0, SeekOrigin.Begin);
			outStream.Seek(0, SeekOrigin.Begin);
			// The first 12 bytes are the RIFF tag, the RIFF size and the WAVE form type, read by
			// BinaryReader as little-endian uints.
			using (System.IO.BinaryReader sndFile = new System.IO.BinaryReader(inStream))
			{
				IDTag = sndFile.ReadUInt32();
				size = sndFile.ReadUInt32();
				ChildTag = sndFile.ReadUInt32();

				// The tag constants here and below compare the four ASCII bytes of each ID read as
				// one little-endian uint, as the inline comments spell out.
				if (IDTag != 0x46464952/*(uint)'F' << 24 | (uint)'F' << 16 | (uint)'I' << 8 | (uint)'R'*/)
				{
					System.Console.WriteLine("!ERROR! Not RIFF File");
					return;
				}
				if (ChildTag != 0x45564157/*(uint)'E' << 24 | (uint)'V' << 16 | (uint)'A' << 8 | (uint)'W'*/)
				{
					System.Console.WriteLine("!ERROR! Not WAVE File: %x\n", ChildTag);
					return;
				}
				outStream.Write(BitConverter.GetBytes(IDTag), 0, 4);
				// The original RIFF size is written first. It is set to the bytes kept once the
				// data chunk is copied.
				outStream.Write(BitConverter.GetBytes(size), 0, 4);
				outStream.Write(BitConverter.GetBytes(ChildTag), 0, 4);


				// If the input ends before a data chunk or a zero tag, ReadUInt32 throws
				// EndOfStreamException.
				while (true)
				{
					// The chunk size counts only the body, not the pad byte that follows an
					// odd-sized body.
					ChildTag = sndFile.ReadUInt32();
					size = sndFile.ReadUInt32();

					System.Console.Write("Chunk : {0} / ", ChildTag);
					System.Console.WriteLine("Size  : {0}\n", size);

					// A zero tag ends the copy at once, without the patch below, so the output
					// keeps the input's RIFF size.
					if (ChildTag == 0)
						return;

					switch (ChildTag)
					{
						// LIST and every unknown tag share this branch: the body is read one byte
						// at a time and dropped.
						case 0x5453494C/*(uint)'T' << 24 | (uint)'S' << 16 | (uint)'I' << 8 | (uint)'L'*/:
						default:
							for (long cnt = 0; cnt < size; cnt++) buf = sndFile.ReadByte();
							break;
						case 0x20746d66/*(uint)' ' << 24 | (uint)'t' << 16 | (uint)'m' << 8 | (uint)'f'*/:
						case 0x61746164/*(uint)'a' << 24 | (uint)'t' << 16 | (uint)'a' << 8 | (uint)'d'*/:
							outStream.Write(BitConverter.GetBytes(ChildTag), 0, 4);
							outStream.Write(BitConverter.GetBytes(size), 0, 4);
							// Odd body sizes are rounded up so the pad byte is copied too, while
							// the size field already written keeps the odd value. For example,
							// size 17 gives (17 >> 1) << 1 = 16, which is below 17, so 18 bytes
							// are copied.
							if ((size >> 1) << 1 < size)
							{
								size++;
							}

							for (long cnt = 0; cnt < size; cnt++)
							{
								buf = sndFile.ReadByte();
								outStream.WriteByte(buf);
							}

							if (ChildTag == 0x61746164)
							{
								dataChunk = true;
							}
							break;
					}
					// The loop ends once the data chunk is copied, so any chunk after it is
					// dropped.
					if (dataChunk == true)
						break;
				}
				// The RIFF size counts everything after its own 8-byte tag and size field. For
				// example, 12 header bytes, a 24-byte fmt chunk and a data chunk of 8 + 1000 bytes
				// make 1044 bytes, so 1036 is written.
				outStream.Seek(4, SeekOrigin.Begin);
				outStream.Write(BitConverter.GetBytes((uint)(outStream.Length - 8)), 0, 4);
				// Leaves outStream positioned at its end, as after a plain sequence of writes.
				outStream.Seek(0, SeekOrigin.End);
			}
		}


		/// <summary>
		/// Rewrites a WAVE file as mono. inType selects the channel: 1 keeps the second sample of
		/// each frame, 2 averages both, and any other value keeps the first. Returns false on a
		/// bad RIFF/WAVE ID, and on data with more than two channels or stereo samples other than
		/// 8 or 16 bits, which it cannot convert.
		/// </summary>
		public static bool RemoveWaveFileStereo(FileStream inStream, MemoryStream outStream, int inType)
		{
			byte buf;
			short wbuf;

			uint IDTag;
			uint size;
			uint ChildTag;

			bool dataChunk = false;

			long filesize = inStream.Length;
			inStream.Seek(0, SeekOrigin.Begin);
			outStream.Seek(0, SeekOrigin.Begin);
			int curDataSize = 0;
			int curHeadSize = 0;
			int curFmtSize = 0;
			int noUse;

			// checkFileSize disposes the stream it reads, so it gets a MemoryStream copy and
			// inStream stays open for the pass below.
			using (Stream fin = new MemoryStream())
			{
				inStream.CopyTo(fin);
				// By checkFileSize's parameter order, curDataSize receives the head size (always
				// 0), curHeadSize the fmt chunk size, and curFmtSize the data chunk size divided
				// by the channel count.
				checkFileSize(fin, out curDataSize, out curHeadSize, out curFmtSize, out noUse);
			}

			// That sum is the RIFF size of the mono output. For a 16-byte fmt and 40000 bytes of
			// stereo data it is 0 + 12 + 16 + 8 + 20000 = 20036, which equals 4 (WAVE) + 24 (fmt
			// chunk) + 8 + 20000 (data chunk).
			int size_s = curDataSize + 12 + curHeadSize + 8 + curFmtSize; //size
			// CopyTo left inStream at its end, so it is rewound before the real pass.
			inStream.Seek(0, SeekOrigin.Begin);
			// Disposing this reader also closes inStream.
			using (System.IO.BinaryReader sndFile = new System.IO.BinaryReader(inStream))
			{
				IDTag = sndFile.ReadUInt32();
				size = sndFile.ReadUInt32();
				ChildTag = sndFile.ReadUInt32();

				// These defaults apply if a data chunk comes before any fmt chunk.
				ushort bit = 8;
				ushort channels = 1;

				if (IDTag != 0x46464952/*(uint)'F' << 24 | (uint)'F' << 16 | (uint)'I' << 8 | (uint)'R'*/)
				{
					System.Console.WriteLine("!ERROR! Not RIFF File");
					return (false);
				}
				if (ChildTag != 0x45564157/*(uint)'E' << 24 | (uint)'V' << 16 | (uint)'A' << 8 | (uint)'W'*/)
				{
					System.Console.WriteLine("!ERROR! Not WAVE File: %x\n", ChildTag);
					return (false);
				}
				outStream.Write(BitConverter.GetBytes(IDTag), 0, 4);
				outStream.Write(BitConverter.GetBytes(size_s), 0, 4);
				outStream.Write(BitConverter.GetBytes(ChildTag), 0, 4);

				while (true)
				{
					ChildTag = sndFile.ReadUInt32();
					size = sndFile.ReadUInt32();

					System.Console.Write("Chunk : {0} / ", ChildTag);
					System.Console.WriteLine("Size  : {0}\n", size);

					// A zero tag ends the scan, and the method still returns true.
					if (ChildTag == 0)
						break;

					switch (ChildTag)
					{
						case 0x5453494C/*(uint)'T' << 24 | (uint)'S' << 16 | (uint)'I' << 8 | (uint)'L'*/:
						default:
							for (long cnt = 0; cnt < size; cnt++) buf = sndFile.ReadByte();
							break;
						case 0x20746d66/*(uint)' ' << 24 | (uint)'t' << 16 | (uint)'m' << 8 | (uint)'f'*/:
							outStream.Write(BitConverter.GetBytes(ChildTag), 0, 4);
							outStream.Write(BitConverter.GetBytes(size), 0, 4);
							ushort quantize = sndFile.ReadUInt16();
							channels = sndFile.ReadUInt16();
							uint freq = sndFile.ReadUInt32();
							uint byteper = sndFile.ReadUInt32();
							ushort blockSize = sndFile.ReadUInt16();
							bit = sndFile.ReadUInt16();
							ushort saveBit = bit;
							ushort newChannel;
							ushort blockConv;
							int byteperSec;
							// The key is channels * 10 + bytes per sample: stereo 16-bit gives 22,
							// mono 8-bit gives 11, and mono below 8 bits gives 10. Keys 21 and 22
							// and any unlisted key halve the byte rate. Keys 12 and 22 and any
							// unlisted key use a 2-byte block. Every case sets one channel.
							switch (channels * 10 + bit / 8)
							{
								case 10:
									newChannel = 1;
									blockConv = 1;
									byteperSec = (int)byteper;
									break;
								case 21:
									newChannel = 1;
									blockConv = 1;
									byteperSec = (int)byteper / 2;
									break;
								case 11:
									newChannel = 1;
									blockConv = 1;
									byteperSec = (int)byteper;
									break;
								case 22:
									newChannel = 1;
									blockConv = 2;
									byteperSec = (int)byteper / 2;
									break;
								case 12:
									newChannel = 1;
									blockConv = 2;
									byteperSec = (int)byteper;
									break;
								default:
									newChannel = 1;
									blockConv = 2;
									byteperSec = (int)byteper / 2;
									break;

							}
							// Fields go out in the input's fmt order: format tag, channels, rate,
							// byte rate, block size and bits. The bit depth stays as read.
							outStream.Write(BitConverter.GetBytes(quantize), 0, 2);
							outStream.Write(BitConverter.GetBytes(newChannel), 0, 2);
							outStream.Write(BitConverter.GetBytes(freq), 0, 4);
							outStream.Write(BitConverter.GetBytes(byteperSec), 0, 4);
							outStream.Write(BitConverter.GetBytes(blockConv), 0, 2);
							outStream.Write(BitConverter.GetBytes(saveBit), 0, 2);
							// Any fmt bytes past the 16 read above are copied unchanged, and the
							// size field written above keeps the input value.
							if (size > 16)
							{
								for (long cnt = 16; cnt < size; cnt++)
								{
									buf = sndFile.ReadByte();
									outStream.WriteByte(buf);
								}
							}
							break;
						case 0x61746164/*(uint)'a' << 24 | (uint)'t' << 16 | (uint)'a' << 8 | (uint)'d'*/:
							outStream.Write(BitConverter.GetBytes(ChildTag), 0, 4);
							// Data with more than two channels cannot be converted, and the call
							// fails.
							if (channels == 1)
							{
								outStream.Write(BitConverter.GetBytes(size), 0, 4);
								for (long cnt = 0; cnt < size; cnt++)
								{
									buf = sndFile.ReadByte();
									outStream.WriteByte(buf);
								}
							}
							else if (channels == 2)
							{
								// 8-bit stereo holds size / 2 frames of two bytes each, and each
								// frame yields one output byte.
								uint size_half = size / 2;
								switch (bit)
								{
									case 8:
										// The new data size is half the stereo size, so 40000
										// bytes become 20000.
										curDataSize = (int)size / 2;
										outStream.Write(BitConverter.GetBytes(curDataSize), 0, 4);
										for (long cnt = 0; cnt < size_half; cnt++)
										{
											int wbufR = sndFile.ReadByte();
											int wbufL = sndFile.ReadByte();
											switch (inType)
											{
												case 1:
													buf = ((byte)wbufL);
													break;
												case 2:
													// Two bytes of 200 and 100 give 300 >> 1 = 150. The
													// sum of two bytes is never negative, so the shift
													// is a plain halving.
													buf = ((byte)((wbufR + wbufL) >> 1));
													break;
												default:
													buf = ((byte)wbufR);
													break;
											}
											outStream.WriteByte(buf);
										}
										break;
									case 16:
										curDataSize = (int)size / 2;
										// A 16-bit stereo frame is 4 bytes, so 40000 bytes hold
										// 10000 frames and yield 20000 bytes of mono.
										uint cnt_h = size / 4;
										outStream.Write(BitConverter.GetBytes(curDataSize), 0, 4);
										for (long cnt = 0; cnt < cnt_h; cnt++)
										{
											Int16 wbufR = sndFile.ReadInt16();
											Int16 wbufL = sndFile.ReadInt16();
											switch (inType)
											{
												case 1:
													wbuf = wbufL;
													break;
												case 2:
													// The sum is done in int, so it cannot overflow. The
													// division truncates toward zero, so -3 and 0 give
													// -1.
													wbuf = ((Int16)((wbufR + wbufL) / 2));
													break;
												default:
													wbuf = wbufR;
													break;
											}
											outStream.Write(BitConverter.GetBytes(wbuf), 0, 2);
										}
										break;
									default:
										// Other depths fail with the RIFF header, the fmt chunk
										// and the data tag already in outStream.
										return (false);
								}
							}
							else
							{
								return (false);
							}
							// After the data chunk the outer loop ends, and any later chunks are
							// not read.
							dataChunk = true;
							break;
					}
					if (dataChunk == true)
						break;
				}
			}
			return (true);
		}

		/// <summary>
		/// Scans a WAVE stream for sizes without copying it. FmtSize gets the fmt chunk's size,
		/// DataSize gets the data chunk's size divided by the channel count, SampleRate gets the
		/// fmt rate, and HeadSize is always 0. The out order is head, fmt, data, rate. Disposing
		/// its BinaryReader closes inStream, so callers pass a copy.
		/// </summary>
		public static void checkFileSize(Stream inStream, out int HeadSize, out int FmtSize, out int DataSize, out int SampleRate)
		{
			byte buf;

			uint IDTag;
			uint size;
			uint ChildTag;

			ushort channels = 1;
			uint dataSize = 0;
			int headSize = 0;
			int fmtSize = 0;

			bool dataChunk = false;

			long filesize = inStream.Length;
			inStream.Seek(0, SeekOrigin.Begin);
			using (System.IO.BinaryReader sndFile = new System.IO.BinaryReader(inStream))
			{
				IDTag = sndFile.ReadUInt32();
				size = sndFile.ReadUInt32();
				ChildTag = sndFile.ReadUInt32();

				// All outputs start at 0. A bad ID or an early zero tag therefore returns zeros,
				// except SampleRate when the fmt chunk has already been read.
				DataSize = 0;
				HeadSize = 0;
				FmtSize = 0;
				SampleRate = 0;

				if (IDTag != 0x46464952/*(uint)'F' << 24 | (uint)'F' << 16 | (uint)'I' << 8 | (uint)'R'*/)
				{
					System.Console.WriteLine("!ERROR! Not RIFF File");
					return;
				}
				if (ChildTag != 0x45564157/*(uint)'E' << 24 | (uint)'V' << 16 | (uint)'A' << 8 | (uint)'W'*/)
				{
					System.Console.WriteLine("!ERROR! Not WAVE File: %x\n", ChildTag);
					return;
				}

				while (true)
				{
					ChildTag = sndFile.ReadUInt32();
					size = sndFile.ReadUInt32();

					if (ChildTag == 0)
						return;

					switch (ChildTag)
					{
						case 0x5453494C/*(uint)'T' << 24 | (uint)'S' << 16 | (uint)'I' << 8 | (uint)'L'*/:
						default:
							for (long cnt = 0; cnt < size; cnt++) buf = sndFile.ReadByte();
							break;
						case 0x20746d66/*(uint)' ' << 24 | (uint)'t' << 16 | (uint)'m' << 8 | (uint)'f'*/:
							ushort quantize = sndFile.ReadUInt16();
							channels = sndFile.ReadUInt16();
							uint freq = sndFile.ReadUInt32();
							uint byteper = sndFile.ReadUInt32();
							ushort blockSize = sndFile.ReadUInt16();
							ushort bit = sndFile.ReadUInt16();
							// The whole fmt size is reported, including any bytes beyond the 16
							// read here, which are skipped below.
							fmtSize = (int)size;
							if (size > 16)
							{
								for (long cnt = 16; cnt < size; cnt++)
								{
									buf = sndFile.ReadByte();
								}
							}
							SampleRate = (int)freq;
							break;
						case 0x61746164/*(uint)'a' << 24 | (uint)'t' << 16 | (uint)'a' << 8 | (uint)'d'*/:
							// For example, 40000 bytes of stereo give 20000. If the data chunk
							// comes before fmt, channels is still 1. The data body is never read,
							// because the scan stops here.
							dataSize = size / (uint)channels;
							dataChunk = true;
							break;
					}
					if (dataChunk == true)
						break;
				}
				DataSize = (int)dataSize;
				HeadSize = 0;
				FmtSize = fmtSize;
			}
		}


		/// <summary>
		/// Resamples an 8- or 16-bit WAVE stream by linear interpolation. 44100, 22050 and 11025 Hz
		/// go to 32000, 16000 and 8000 Hz, and 48000 and 96000 Hz go to 32000 Hz. The resampled
		/// output has only the RIFF header, a 16-byte fmt chunk and the data chunk.
		/// </summary>
		public static void ResampleWaveFile(MemoryStream inStream, MemoryStream outStream)
		{
			byte buf;

			uint IDTag;
			uint size;
			uint ChildTag;

			bool dataChunk = false;

			long filesize = inStream.Length;
			inStream.Seek(0, SeekOrigin.Begin);
			outStream.Seek(0, SeekOrigin.Begin);
			int curDataSize = 0;
			int curHeadSize = 0;
			int curFmtSize = 0;
			int fSampleRate;

			using (Stream fin = new MemoryStream())
			{
				inStream.CopyTo(fin);
				// Arguments follow checkFileSize's order here, so curDataSize is the data chunk
				// size divided by the channel count.
				checkFileSize(fin, out curHeadSize, out curFmtSize, out curDataSize, out fSampleRate);
			}
			long orgDataSize = curDataSize;


			double freqRate = 0.0f;
			// Rates not listed, and 8000, 16000 and 32000 Hz, keep curDataSize unchanged, which
			// sends them to the plain copy below. Unlisted rates also keep freqRate at 0.
			switch (fSampleRate)
			{
				case 8000:
				case 16000:
				case 32000:
					freqRate = 1.0;
					break;
				case 11025:
				case 22050:
				case 44100:
					// For example, 441000 data bytes at 44100 Hz become 441000 * 320 / 441 =
					// 320000 bytes. Each new size is rounded down to an even count, so that it
					// holds whole 16-bit samples.
					curDataSize = (int)(orgDataSize * 320 / 441) & ~1;
					freqRate = (float)320.000 / 441.000;
					break;
				case 48000: //2.0/3
					// For example, 96000 bytes at 48000 Hz become 64000 bytes.
					curDataSize = (int)(orgDataSize * 32 / 48) & ~1;
					freqRate = (float)32.000 / 48.000;
					break;
				case 96000: //1.0/3
					// For example, 96000 bytes at 96000 Hz become 32000 bytes.
					curDataSize = (int)(orgDataSize * 32 / 96) & ~1;
					freqRate = (float)32.000 / 96.000;
					break;
			}

			curFmtSize = 16; //always 16
			// With head size 0 and the fmt forced to 16 bytes, the RIFF size is the data size +
			// 36, so 320000 data bytes give 320036.
			int size_s = curDataSize + 12 + curHeadSize + 8 + curFmtSize; //size
			inStream.Seek(0, SeekOrigin.Begin);
			// An unchanged data size means no resampling, so the whole input, all of its chunks
			// included, is copied byte for byte.
			if (orgDataSize == curDataSize)
			{
				inStream.CopyTo(outStream);
				return;
			}
			else
			{
				// Disposing this reader also disposes inStream.
				using (System.IO.BinaryReader sndFile = new System.IO.BinaryReader(inStream))
				{
					IDTag = sndFile.ReadUInt32();
					size = sndFile.ReadUInt32();
					ChildTag = sndFile.ReadUInt32();

					ushort bit = 8;
					ushort channels = 1;

					if (IDTag != 0x46464952/*(uint)'F' << 24 | (uint)'F' << 16 | (uint)'I' << 8 | (uint)'R'*/)
					{
						System.Console.WriteLine("!ERROR! Not RIFF File");
						return;
					}
					if (ChildTag != 0x45564157/*(uint)'E' << 24 | (uint)'V' << 16 | (uint)'A' << 8 | (uint)'W'*/)
					{
						System.Console.WriteLine("!ERROR! Not WAVE File: %x\n", ChildTag);
						return;
					}
					outStream.Write(BitConverter.GetBytes(IDTag), 0, 4);
					outStream.Write(BitConverter.GetBytes(size_s), 0, 4);
					outStream.Write(BitConverter.GetBytes(ChildTag), 0, 4);


					while (true)
					{
						ChildTag = sndFile.ReadUInt32();
						size = sndFile.ReadUInt32();

						// A zero tag returns with only the headers written so far in outStream.
						if (ChildTag == 0)
							return;

						switch (ChildTag)
						{
							case 0x5453494C/*(uint)'T' << 24 | (uint)'S' << 16 | (uint)'I' << 8 | (uint)'L'*/:
							default:
								for (long cnt = 0; cnt < size; cnt++) buf = sndFile.ReadByte();
								break;
							case 0x20746d66/*(uint)' ' << 24 | (uint)'t' << 16 | (uint)'m' << 8 | (uint)'f'*/:
								uint orgFmtSize = size; //save org size
								size = 16; //force to change 16
								outStream.Write(BitConverter.GetBytes(ChildTag), 0, 4);
								outStream.Write(BitConverter.GetBytes(size), 0, 4);
								ushort quantize = sndFile.ReadUInt16();
								channels = sndFile.ReadUInt16();
								uint freq = sndFile.ReadUInt32();
								uint byteper = sndFile.ReadUInt32();
								int newbyteper = (int)byteper;
								ushort blockSize = sndFile.ReadUInt16();
								bit = sndFile.ReadUInt16();
								// The rate and byte rate are scaled by the same ratio as the data,
								// while block size and bits stay. For example, 44100 Hz mono
								// 16-bit has 88200 bytes per second, which becomes 88200 * 320 /
								// 441 = 64000 at 32000 Hz.
								switch (fSampleRate)
								{
									case 96000:
										freq = 32000;
										newbyteper = (int)(byteper * 32 / 96);
										break;
									case 48000:
										freq = 32000;
										newbyteper = (int)(byteper * 32 / 48);
										break;

									case 44100:
										freq = 32000;
										newbyteper = (int)(byteper * 320 / 441);
										break;
									case 22050:
										freq = 16000;
										newbyteper = (int)(byteper * 320 / 441);
										break;
									case 11025:
										freq = 8000;
										newbyteper = (int)(byteper * 320 / 441);
										break;
								}
								//samplerate
								outStream.Write(BitConverter.GetBytes(quantize), 0, 2);
								outStream.Write(BitConverter.GetBytes(channels), 0, 2);
								outStream.Write(BitConverter.GetBytes(freq), 0, 4);
								outStream.Write(BitConverter.GetBytes(newbyteper), 0, 4);
								outStream.Write(BitConverter.GetBytes(blockSize), 0, 2);
								outStream.Write(BitConverter.GetBytes(bit), 0, 2);
								// Extra fmt bytes are read past and dropped, to match the forced
								// size of 16.
								if (orgFmtSize > 16)
								{
									for (long cnt = 16; cnt < (int)orgFmtSize; cnt++)
									{
										buf = sndFile.ReadByte();
									}
								}
								break;


							case 0x61746164/*(uint)'a' << 24 | (uint)'t' << 16 | (uint)'a' << 8 | (uint)'d'*/:
								outStream.Write(BitConverter.GetBytes(ChildTag), 0, 4);
								switch (bit)
								{
									case 8:
										// The resampled size from the rate switch replaces the
										// chunk's own size.
										outStream.Write(BitConverter.GetBytes(curDataSize), 0, 4); //データサイズ
										byte[] orgBuf8 = new byte[orgDataSize];
										byte[] newBuf8 = new byte[curDataSize];
										inStream.Read(orgBuf8, 0, (int)orgDataSize);
										Resampler_interp8(orgBuf8, newBuf8, freqRate, curDataSize);
										outStream.Write(newBuf8, 0, curDataSize);
										break;
									case 16:
										outStream.Write(BitConverter.GetBytes(curDataSize), 0, 4); //データサイズ
										// 16-bit samples are decoded two bytes at a time with
										// BitConverter, which uses the machine's byte order.
										short[] orgBuf = new short[orgDataSize / 2];
										short[] newBuf = new short[curDataSize / 2];
										byte[] tmpBuf = new byte[2];

										for (int cnt = 0; cnt < orgDataSize / 2; cnt++)
										{
											inStream.Read(tmpBuf, 0, 2);
											orgBuf[cnt] = BitConverter.ToInt16(tmpBuf, 0);
										}
										// curDataSize / 2 samples are produced. For example,
										// 220500 input samples at 320/441 give 160000.
										Resampler_interp(orgBuf, newBuf, freqRate, curDataSize / 2);
										for (int cnt = 0; cnt < curDataSize / 2; cnt++)
										{
											outStream.Write(BitConverter.GetBytes(newBuf[cnt]), 0, 2);
										}
										break;
								}
								dataChunk = true;
								break;
						}

						// The method returns right after the data chunk, so any chunks after it
						// are dropped.
						if (dataChunk == true)
							return;
					}
				}
			}
		}


		/// <summary>
		/// Scales every 8- or 16-bit sample of a WAVE stream by inVolume. The fmt chunk is kept as
		/// is and other chunks are dropped. A volume of 1.0 leaves every sample unchanged.
		/// </summary>
		public static void ChangeVolumeWaveFile(MemoryStream inStream, MemoryStream outStream, float inVolume)
		{
			byte buf;

			uint IDTag;
			uint size;
			uint ChildTag;

			bool dataChunk = false;

			long filesize = inStream.Length;
			inStream.Seek(0, SeekOrigin.Begin);
			outStream.Seek(0, SeekOrigin.Begin);
			int curDataSize = 0;
			int curHeadSize = 0;
			int curFmtSize = 0;
			int orgSampleRate;

			using (Stream fin = new MemoryStream())
			{
				inStream.CopyTo(fin);
				// Arguments follow checkFileSize's order, so curFmtSize is the fmt chunk size and
				// curDataSize is the per-channel data size.
				checkFileSize(fin, out curHeadSize, out curFmtSize, out curDataSize, out orgSampleRate);
			}

			long orgDataSize = curDataSize;


			// With head size 0, this is fmt size + per-channel data size + 20.
			int size_s = curDataSize + 12 + curHeadSize + 8 + curFmtSize; //size
			inStream.Seek(0, SeekOrigin.Begin);

			// The chunk pass reads from a second copy, fin, so inStream itself is only read by
			// CopyTo and stays open.
			using (Stream fin = new MemoryStream())
			{
				//Copy to Memory Stream
				inStream.CopyTo(fin);
				fin.Position = 0;
				// This reader is not disposed on its own; the using block disposes fin.
				System.IO.BinaryReader sndFile = new System.IO.BinaryReader(fin);

				IDTag = sndFile.ReadUInt32();
				size = sndFile.ReadUInt32();
				ChildTag = sndFile.ReadUInt32();

				ushort bit = 8;
				ushort channels = 1;

				if (IDTag != 0x46464952/*(uint)'F' << 24 | (uint)'F' << 16 | (uint)'I' << 8 | (uint)'R'*/)
				{
					System.Console.WriteLine("!ERROR! Not RIFF File");
					return;
				}
				if (ChildTag != 0x45564157/*(uint)'E' << 24 | (uint)'V' << 16 | (uint)'A' << 8 | (uint)'W'*/)
				{
					System.Console.WriteLine("!ERROR! Not WAVE File: %x\n", ChildTag);
					return;
				}
				outStream.Write(BitConverter.GetBytes(IDTag), 0, 4);
				outStream.Write(BitConverter.GetBytes(size_s), 0, 4);
				outStream.Write(BitConverter.GetBytes(ChildTag), 0, 4);

				while (true)
				{
					ChildTag = sndFile.ReadUInt32();
					size = sndFile.ReadUInt32();

					// A zero tag returns with only the headers written so far.
					if (ChildTag == 0)
						return;

					switch (ChildTag)
					{
						case 0x5453494C/*(uint)'T' << 24 | (uint)'S' << 16 | (uint)'I' << 8 | (uint)'L'*/:
						default:
							for (long cnt = 0; cnt < size; cnt++) buf = sndFile.ReadByte();
							break;
						// The fmt chunk is written back field by field with the same values, extra
						// bytes included.
						case 0x20746d66/*(uint)' ' << 24 | (uint)'t' << 16 | (uint)'m' << 8 | (uint)'f'*/:
							outStream.Write(BitConverter.GetBytes(ChildTag), 0, 4);
							outStream.Write(BitConverter.GetBytes(size), 0, 4);
							ushort quantize = sndFile.ReadUInt16();
							channels = sndFile.ReadUInt16();
							uint freq = sndFile.ReadUInt32();
							uint byteper = sndFile.ReadUInt32();
							ushort blockSize = sndFile.ReadUInt16();
							bit = sndFile.ReadUInt16();
							int newbyteper = (int)byteper;
							outStream.Write(BitConverter.GetBytes(quantize), 0, 2);
							outStream.Write(BitConverter.GetBytes(channels), 0, 2);
							outStream.Write(BitConverter.GetBytes(freq), 0, 4);
							outStream.Write(BitConverter.GetBytes(newbyteper), 0, 4);
							outStream.Write(BitConverter.GetBytes(blockSize), 0, 2);
							outStream.Write(BitConverter.GetBytes(bit), 0, 2);
							if (size > 16)
							{
								for (long cnt = 16; cnt < size; cnt++)
								{
									buf = sndFile.ReadByte();
									outStream.WriteByte(buf);
								}
							}
							break;
						case 0x61746164/*(uint)'a' << 24 | (uint)'t' << 16 | (uint)'a' << 8 | (uint)'d'*/:
							// checkFileSize gave one channel's share of the data. Every channel is
							// scaled, so the chunk's own size is used, and the RIFF size written
							// above is set to match.
							orgDataSize = curDataSize = (int)size;
							outStream.Seek(4, SeekOrigin.Begin);
							// For example, 40000 data bytes with a 16-byte fmt give 40000 + 12 + 0
							// + 8 + 16 = 40036.
							outStream.Write(BitConverter.GetBytes(curDataSize + 12 + curHeadSize + 8 + curFmtSize), 0, 4);
							outStream.Seek(0, SeekOrigin.End);
							outStream.Write(BitConverter.GetBytes(ChildTag), 0, 4);
							switch (bit)
							{
								case 8:
									outStream.Write(BitConverter.GetBytes(curDataSize), 0, 4); //データサイズ
									byte[] orgBuf8 = new byte[orgDataSize];
									byte[] newBuf8 = new byte[curDataSize];
									// The data body is read straight from fin, which sits just
									// past the 8-byte data header.
									fin.Read(orgBuf8, 0, curDataSize);
									VolumeChange_8bit(orgBuf8, newBuf8, inVolume, curDataSize);
									outStream.Write(newBuf8, 0, curDataSize);
									break;
								case 16:
									outStream.Write(BitConverter.GetBytes(curDataSize), 0, 4); //データサイズ
									short[] orgBuf = new short[orgDataSize / 2];
									short[] newBuf = new short[orgDataSize / 2];
									byte[] tmpBuf = new byte[2];

									for (int cnt = 0; cnt < orgDataSize / 2; cnt++)
									{
										fin.Read(tmpBuf, 0, 2);
										orgBuf[cnt] = BitConverter.ToInt16(tmpBuf, 0);
									}
									// The sample count passed is orgDataSize / 2, matching both
									// arrays.
									VolumeChange_16bitSigned(orgBuf, newBuf, inVolume, (int)(orgDataSize / 2));
									for (int cnt = 0; cnt < orgDataSize / 2; cnt++)
									{
										outStream.Write(BitConverter.GetBytes(newBuf[cnt]), 0, 2);
									}
									break;
							}
							dataChunk = true;
							break;
					}

					if (dataChunk == true)
						break;
				}
			}
		}
	}
}
