/*
 * Keeps a list of per-file entries (name, text, volume, sample rate, bits, channels and data size)
 * that round-trips through comma-separated text, one entry per line. LoadParamFromTexts replaces
 * the list from text, Update changes or adds entries by exact name, SaveToTexts writes them back,
 * and FindFile looks one up ignoring case.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace OblaRio
{
	public class WavVolItem
	{
		public string mFileName;
		public string mText;
		public uint mID;
		public uint mVolume;
		public uint mBit;
		public uint mSampleRate;
		public uint mChannel;
		public uint mDataSize;

		public WavVolItem()
		{
			mFileName = "";
			mText = "";
			mChannel = 0;
			mID = 0;
			mVolume = 0;
			mSampleRate = 0;
			mBit = 0;
			mDataSize = 0;
		}
	}
	public class WAVVolumeManager
	{
		private List<WavVolItem> paramItems;

		public string ItemsTexted;

		public WAVVolumeManager()
		{
			paramItems = new List<WavVolItem>();
			ItemsTexted = "";

		}

		public void LoadParamFromTexts(string inTexts)
		{

			paramItems.Clear();

			StringReader sReader = new StringReader(inTexts);
			while (true)
			{
				string textLine;
				textLine = sReader.ReadLine();
				if (textLine == null) { break; }
				// Fields are file name, text, volume, rate, bits, channels and data size, in that
				// order. Missing trailing fields keep the defaults and extra fields are ignored. A
				// non-number in a numeric field makes UInt32.Parse throw FormatException. An empty
				// line still adds an entry with an empty name.
				string[] texts = textLine.Split(',');
				WavVolItem param = new WavVolItem();

				if (texts.Length >= 1)
				{
					param.mFileName = texts[0];
				}
				if (texts.Length >= 2)
				{
					param.mText = texts[1];
				}
				if (texts.Length >= 3)
				{
					param.mVolume = UInt32.Parse(texts[2]);
				}
				if (texts.Length >= 4)
				{
					param.mSampleRate = UInt32.Parse(texts[3]);
				}
				if (texts.Length >= 5)
				{
					param.mBit = UInt32.Parse(texts[4]);
				}
				if (texts.Length >= 6)
				{
					param.mChannel = UInt32.Parse(texts[5]);
				}
				if (texts.Length >= 7)
				{
					param.mDataSize = UInt32.Parse(texts[6]);
				}
				paramItems.Add(param);
			}

		}



		public void Update(string inFileName, uint inVol, uint inSampleRate, uint inBit, uint inCh, uint inDataSize)
		{
			bool found = false;
			for (int cnt = 0; cnt < paramItems.Count; cnt++)
			{
				// Matching is case-sensitive, and every entry with this name is overwritten and
				// has its text cleared.
				if (paramItems[cnt].mFileName == inFileName)
				{
					paramItems[cnt].mFileName = inFileName;
					paramItems[cnt].mText = "";
					paramItems[cnt].mVolume = inVol;
					paramItems[cnt].mSampleRate = inSampleRate;
					paramItems[cnt].mBit = inBit;
					paramItems[cnt].mChannel = inCh;
					paramItems[cnt].mDataSize = inDataSize;
					found = true;
				}
			}
			if (found == false)
			{
				//No Hit then add
				WavVolItem param = new WavVolItem();
				param.mFileName = inFileName;
				param.mText = "";
				param.mVolume = inVol;
				param.mSampleRate = inSampleRate;
				param.mBit = inBit;
				param.mChannel = inCh;
				param.mDataSize = inDataSize;
				paramItems.Add(param);
			}
		}

		public string SaveToTexts()
		{
			string outText;
			outText = "";
			for (int cnt = 0; cnt < paramItems.Count; cnt++)
			{
				// Each line ends with a comma before CRLF, which gives an empty eighth field that
				// LoadParamFromTexts ignores.
				outText += paramItems[cnt].mFileName + "," + paramItems[cnt].mText + "," +
				paramItems[cnt].mVolume.ToString() + "," + paramItems[cnt].mSampleRate.ToString() + "," + paramItems[cnt].mBit.ToString() + "," +
				paramItems[cnt].mChannel.ToString() + "," + paramItems[cnt].mDataSize.ToString() + "," + "\r\n";

			}
			return (outText);
		}
		public WavVolItem FindFile(string inFileName)
		{
			for (int cnt = 0; cnt < paramItems.Count; cnt++)
			{
				// Unlike Update, this match ignores case, and the first match wins. It returns
				// null when nothing matches.
				if (paramItems[cnt].mFileName.ToLower() == inFileName.ToLower())
				{
					return (paramItems[cnt]);
				}
			}
			return (null);
		}

	}
}
