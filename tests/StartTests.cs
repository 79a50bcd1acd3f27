using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace OblaRio.Tests
{
    // The start: the main window as the program builds and loads it.
    public class StartTests
    {
        [Fact]
        public void StartsWithNewProjectAndDefaultCvsAndSearchesTheDrive()
        {
            using (var f = Form1Access.Loaded())
            {
                Assert.Empty(f.Get<List<DataFileClass>>("mDataList"));
                Assert.Equal(0, f.Get<ListView>("listViewFileTree").Items.Count);
                Assert.Equal(256, f.Get<ListView>("listView_CVlist").Items.Count);
                Assert.Equal(3, f.Call("GetCVValueFromList", 1));
                Assert.Equal(10, f.Call("GetCVValueFromList", 29));
                Assert.Equal(0, f.Get<ComboBox>("cBox_SelectedDecoder").SelectedIndex);
                Assert.NotNull(f.Get<PictureBox>("pictureBoxDecoder").Image);

                // One tick of the 2 s search: the serial ports come through the WMI stand-in, and
                // the status icon is set anew.
                var icon = f.Get<ToolStripStatusLabel>("toolStripStatusLabel_DecoderPrograOK");
                var before = icon.Image;
                f.Call("timerDriveSearch_Tick", null, EventArgs.Empty);
                Assert.NotSame(before, icon.Image);
            }
        }
    }
}
