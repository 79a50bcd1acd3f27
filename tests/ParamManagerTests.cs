/*
 * Checks ParamManager's three stored forms: the XML settings file read back with XmlSerializer and
 * mended by Check, the one-line-per-key text of SoundInfo.txt, and the recent-file list. Each test
 * writes with one instance and reads with a new one, so only what the format carries comes back.
 */
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace OblaRio.Tests
{
    public class ParamManagerTests
    {
        [Fact]
        public void SettingsXmlRoundTrip()
        {
            var pm = new ParamManager();
            pm.SetParam("LANG", "ja");
            pm.SetParamBool("PROGRAM.WARNING", true);
            pm.SetParamBool("PROGRAM.AUTOPROGRAMWHENNOSOUND", false);
            pm.AddRecentFiles("/a.ssdx");
            string path = Path.GetTempFileName();
            pm.SaveToFile(path);

            // As ReadXMLSetting reads it.
            ParamManager back;
            using (var fs = new FileStream(path, FileMode.Open))
            {
                back = (ParamManager)new XmlSerializer(typeof(ParamManager)).Deserialize(fs);
            }
            // After Check, a key never set, such as Windows-X, reads as an empty string.
            back.Check();
            File.Delete(path);

            Assert.Equal("ja", back.GetParam("LANG"));
            Assert.True(back.GetParamBool("PROGRAM.WARNING"));
            Assert.False(back.GetParamBool("PROGRAM.AUTOPROGRAMWHENNOSOUND"));
            Assert.Equal("", back.GetParam("Windows-X"));
            Assert.Equal("/a.ssdx", back.GetRecentFile(0));
        }

        [Fact]
        public void CheckMendsWhatTheXmlLeftOut()
        {
            string xml = "<ParamManager><Params><ParamItem><Key>LANG</Key></ParamItem></Params>" +
                "<RecentFiles><string /><string>/b.ssdx</string></RecentFiles></ParamManager>";
            var back = (ParamManager)new XmlSerializer(typeof(ParamManager)).Deserialize(new StringReader(xml));
            // The Key without a Value reads as empty, and the empty first recent entry is dropped,
            // so /b.ssdx becomes entry 0.
            back.Check();
            Assert.Equal("", back.GetParam("LANG"));
            Assert.Equal("/b.ssdx", back.GetRecentFile(0));
        }

        [Fact]
        public void SoundInfoTextLines()
        {
            var pm = new ParamManager();
            pm.SetParam("DATATITLE", "Steam");
            pm.SetParam("DATADESCRIPTION", "a, b\r\nc:\\new");
            string txt = pm.SaveToTexts();
            // The comma inside the value stays as it is. CR, LF and backslash are escaped as \r,
            // \n and \\, so each key keeps to one line and loads back unchanged.
            Assert.Equal("DATATITLE,Steam\r\nDATADESCRIPTION,a, b\\r\\nc:\\\\new\r\n", txt);

            var back = new ParamManager();
            back.SetParam("DATAVER", "old");
            // Loading replaces the whole set: DATAVER, set before the load, reads empty
            // afterwards.
            back.LoadParamFromTexts(txt);
            Assert.Equal("Steam", back.GetParam("DATATITLE"));
            Assert.Equal("a, b\r\nc:\\new", back.GetParam("DATADESCRIPTION"));
            Assert.Equal("", back.GetParam("DATAVER"));
        }

        [Fact]
        public void RecentFilesNewestFirstWithoutDuplicates()
        {
            var pm = new ParamManager();
            Assert.False(pm.CheckRecentFiles());
            for (int i = 0; i < 7; i++) pm.AddRecentFiles("f" + i);
            // Re-adding f4 moves it to the front instead of listing it twice, and only five
            // entries, newest first, are kept.
            pm.AddRecentFiles("f4");

            Assert.True(pm.CheckRecentFiles());
            Assert.Equal(new[] { "f4", "f6", "f5", "f3", "f2" }, pm.RecentFiles);
            // Index 5 lies past the last entry and gives an empty string.
            Assert.Equal("", pm.GetRecentFile(5));
        }
    }
}
