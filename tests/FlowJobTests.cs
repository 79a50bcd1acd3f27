/*
 * Drives the main window's flow list and flow editor through their own handlers, called by name,
 * and answers the modal dialogs those handlers open. Dialogs.Answer starts a timer before the
 * handler runs, and each tick hands the newest visible modal form to the next queued answer. Open,
 * TempDir and Press build windows, folders and clicks that the other test classes use as well.
 * Each FlowJobTests test makes a window, presses handlers in order, and checks the flow list, the
 * editor rows as text, the stored flow bytes or the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OblaRio.Tests
{
    // The window's dialogs are made and shown by its own handlers. Under Mono every one of them,
    // message and file boxes too, is a modal Form: a timer answers them in turn while the handler runs.
    static class Dialogs
    {
        /// <summary>
        /// Runs call while a 50 ms timer answers each newly shown modal dialog with the next queued
        /// action. Dialogs beyond the queue are cancelled and counted as extra. The final assert
        /// needs the number of answers to match exactly the dialogs the handler shows.
        /// </summary>
        public static void Answer(Action call, params Action<Form>[] answers)
        {
            var left = new Queue<Action<Form>>(answers);
            // Holds the dialog answered last, so a dialog still visible on a later tick is not
            // answered a second time.
            Form last = null;
            int extra = 0;
            using (var t = new Timer { Interval = 50 })
            {
                t.Tick += (s, e) =>
                {
                    // The last visible modal form in OpenForms is taken as the one now waiting for
                    // input.
                    Form d = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                    // Either nothing is open yet or the answered dialog is still closing, so the
                    // tick waits for the next one.
                    if (d == null || d == last) return;
                    last = d;
                    if (left.Count > 0) left.Dequeue()(d);
                    else { extra++; d.DialogResult = DialogResult.Cancel; }
                };
                // The timer must start before call, because call does not return until its dialogs
                // are closed.
                t.Start();
                call();
            }
            // The message gives both counts, so a failure shows whether a dialog was missing or
            // one too many.
            Assert.True(left.Count == 0 && extra == 0, left.Count + " dialogs not shown, " + extra + " unexpected");
        }

        /// <summary>
        /// Clicks the accept button, so the dialog's own OK handler runs instead of only a result
        /// being set.
        /// </summary>
        public static void Ok(Form d) => ((Button)d.AcceptButton).PerformClick();

        /// <summary>
        /// Ends the dialog as Yes without any click handler running.
        /// </summary>
        public static void Yes(Form d) => d.DialogResult = DialogResult.Yes;

        /// <summary>
        /// Works only on a FormInputDlg; any other dialog makes the cast throw inside the tick.
        /// </summary>
        public static Action<Form> Input(string text) => d => { ((FormInputDlg)d).textBox1.Text = text; Ok(d); };

        // The file-name box of an open or save box.
        public static ComboBox FileName(Form d) => d.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);

        // Types the path as the file name of an open or save box and presses its Open/Save button.
        public static Action<Form> File(string path) => d =>
        {
            // The path is typed as the file name, so the box takes it as if a user had typed it.
            FileName(d).Text = path;
            // The button is found by its text, so this depends on the box showing the captions
            // Open or Save.
            d.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        };

        // A loaded main window whose lists get their handles, without which Mono keeps no
        // selection and raises no selection change.
        public static Form1 Open()
        {
            // Loaded runs Form1_Load and stops the drive-search timer.
            var f = Form1Access.Loaded();
            // Reading Handle makes each list create its native handle.
            foreach (string list in new[] { "listViewFlowTree", "listView_SoundFlow", "listView_CVlist" })
                f.Get<ListView>(list).Handle.ToString();
            return f;
        }

        public static string TempDir()
        {
            // A new, randomly named folder under the system temp path; it starts empty.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Calls the named handler with a null sender and empty event arguments, so it only suits
        /// handlers that do not use their sender.
        /// </summary>
        public static void Press(this Form1 f, string handler) => f.Call(handler, null, EventArgs.Empty);
    }

    public class FlowJobTests
    {
        /// <summary>
        /// Prints each editor row as "number:fields", and joins the rows with spaces. The item text
        /// is the row number and the sub-items are the fields, so a row with the single field echo
        /// prints as 2:echo.
        /// </summary>
        static string Rows(Form1 f) => string.Join(" ", f.Get<ListView>("listView_SoundFlow").Items.Cast<ListViewItem>()
            .Select(i => i.Text + ":" + string.Join(",", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text))));

        /// <summary>
        /// The named flow's stored bytes as text, or null when no data file has that name.
        /// </summary>
        static string Flow(Form1 f, string name) => f.Data(name)?.Text();

        static void Select(ListView v, string text)
        {
            // Selects only the items whose text matches and clears all the others. An empty text
            // clears every selection.
            foreach (ListViewItem i in v.Items) i.Selected = i.Text == text;
        }

        // Imports the flow as a .csv file and opens it from the flow list.
        static Form1 WithFlow(string name, string csv)
        {
            var f = Dialogs.Open();
            string path = Path.Combine(Dialogs.TempDir(), name);
            File.WriteAllText(path, csv);
            // The flow is imported from a fresh temp folder, so the file's own name becomes the
            // flow's name.
            f.Call("RegisterImportFile", path);
            // Selecting the flow opens it in the editor, which is why tests read Rows straight
            // after.
            Select(f.Get<ListView>("listViewFlowTree"), name);
            return f;
        }

        [Fact]
        public void NewFlowFromTemplate()
        {
            using (var f = Dialogs.Open())
            {
                // The template is chosen and named bell. The flow list then shows bell.csv, so the
                // extension is added.
                Dialogs.Answer(() => f.Press("addSoundFlowToolStripMenuItem_Click"),
                    d => { var t = (FormTemplate)d; t.listBoxTemplates.SelectedItem = "Basic.csv"; t.textBoxFlowFileName.Text = "bell"; Dialogs.Ok(d); });

                Assert.Equal(new[] { "bell.csv" }, f.Get<ListView>("listViewFlowTree").Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("0:echo,Template: a flow that waits in a loop,, 1:label,loop,, 2:wait,100,, 3:goto,loop,,", Rows(f));
                // Writes the editor back into the flow's data before its bytes are compared with
                // the template file.
                f.Call("SaveSoundFlowTemp", false);
                Assert.Equal(File.ReadAllText(Path.Combine(Application.StartupPath, "template", "Basic.csv")), Flow(f, "bell.csv"));
            }
        }

        [Fact]
        public void FlowListOpenRenameDuplicateExportDelete()
        {
            using (var f = WithFlow("a.csv", "wait,100,,,\r\n"))
            {
                var tree = f.Get<ListView>("listViewFlowTree");
                Assert.Equal("0:wait,100,,", Rows(f));
                // The added echo row is stored when the flow is renamed, as b.csv's text shows.
                f.Press("buttonAddFlowItem_Click");

                // The rename asks for the new name, and the data file is renamed along with the
                // list item.
                Dialogs.Answer(() => f.Press("toolStripMenuItem15_Click"), Dialogs.Input("b.csv"));
                Assert.Equal("b.csv", tree.Items[0].Text);
                Assert.Null(Flow(f, "a.csv"));
                // The untouched row keeps its five fields exactly, while the added row is written
                // as "echo," only.
                Assert.Equal("wait,100,,,\r\necho,\r\n", Flow(f, "b.csv"));

                // Duplicate takes a name without extension: c becomes c.csv with the same bytes as
                // b.csv.
                Dialogs.Answer(() => f.Press("toolStripMenuItem23_Click"), Dialogs.Input("c"));
                Assert.Equal(new[] { "b.csv", "c.csv" }, tree.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(Flow(f, "b.csv"), Flow(f, "c.csv"));
                Select(tree, "b.csv");
                // Duplicating to a name already present adds a Yes question. One c.csv remains
                // afterwards.
                Dialogs.Answer(() => f.Press("toolStripMenuItem23_Click"), Dialogs.Input("c"), Dialogs.Yes);
                Assert.Equal(new[] { "b.csv", "c.csv" }, tree.Items.Cast<ListViewItem>().Select(i => i.Text));

                Select(tree, "c.csv");
                f.Press("buttonAddFlowItem_Click");
                string export = Path.Combine(Dialogs.TempDir(), "out.csv");
                Dialogs.Answer(() => f.Press("toolStripMenuItemSoundFlowExport_Click"), Dialogs.File(export));
                // The export holds the second echo added in the editor since the duplicate, so it
                // is taken from the editor rows.
                Assert.Equal("wait,100,,,\r\necho,,,\r\necho,\r\n", File.ReadAllText(export));

                // Delete asks for a Yes, and then removes both the list item and the data file.
                Dialogs.Answer(() => f.Press("toolStripMenuItem_DeleteFlow_Click"), Dialogs.Yes);
                Assert.Equal(new[] { "b.csv" }, tree.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Null(Flow(f, "c.csv"));
            }
        }

        [Fact]
        public void FlowEditorAddMoveDeleteCopyCutPasteSelectAll()
        {
            using (var f = Dialogs.Open())
            {
                var v = f.Get<ListView>("listView_SoundFlow");
                // ApplyCSVView loads the text straight into the editor, with no data file behind
                // it.
                f.Call("ApplyCSVView", "label,a,,,\r\nwait,1,,,\r\nwait,2,,,\r\n");
                Select(v, "1");
                // With row 1 selected, the new echo row goes in after it, at index 2.
                f.Press("buttonAddFlowItem_Click");
                Assert.Equal("0:label,a,, 1:wait,1,, 2:echo 3:wait,2,,", Rows(f));
                // The moved echo stays selected, so Up brings it back to where Down took it from.
                f.Press("buttonDownItem_Click");
                Assert.Equal("0:label,a,, 1:echo 2:wait,1,, 3:wait,2,,", Rows(f));
                f.Press("buttonUpItem_Click");
                Assert.Equal("0:label,a,, 1:wait,1,, 2:echo 3:wait,2,,", Rows(f));
                Select(v, "2");
                // Rows are renumbered after the delete.
                f.Press("buttonDeleteFlowItem_Click");
                Assert.Equal("0:label,a,, 1:wait,1,, 2:wait,2,,", Rows(f));

                Select(v, "1");
                f.Press("buttonCopyFlowItem_Click");
                Select(v, "2");
                // With the last row selected, the copy is pasted after it.
                f.Press("buttonPasteFlowItem_Click");
                Assert.Equal("0:label,a,, 1:wait,1,, 2:wait,2,, 3:wait,1,,", Rows(f));
                Select(v, "0");
                f.Press("buttonCutSoundFlow_Click");
                Select(v, "");
                f.Press("buttonPasteFlowItem_Click");
                // After the cut of row 0 and a paste with nothing selected, the four rows are the
                // same as before the cut.
                Assert.Equal("0:label,a,, 1:wait,1,, 2:wait,2,, 3:wait,1,,", Rows(f));

                f.Press("selectAllFlowItemsToolStripMenuItem_Click");
                Assert.Equal(4, v.SelectedItems.Count);
            }
        }

        [Fact]
        public void CheckFlowMarksBadRowsAndLogsErrors()
        {
            // The last row is a play row with only its command.
            using (var f = WithFlow("f.csv", "label,a,,,\r\nplay,x.wav,,,\r\ngoto,b,,,\r\nfoo,1,,,\r\nset,aux9,1,,\r\nif,a,a,,\r\nplay"))
            {
                var v = f.Get<ListView>("listView_SoundFlow");
                // The console is cleared first, so only the check's own messages are compared.
                f.Press("ButtonConsoleClear_Click");
                string title = null;
                // The check shows a single box; its title is kept and the box is closed with OK.
                Dialogs.Answer(() => f.Press("buttonDiagnosisFlowItem_Click"), d => { title = d.Text; d.DialogResult = DialogResult.OK; });

                Assert.Equal("Error found", title);
                // Five red rows give the count of 5. The label row and the if row on label a pass
                // the check.
                Assert.Equal(new[] { false, true, true, true, true, false, true },
                    v.Items.Cast<ListViewItem>().Select(i => i.BackColor == System.Drawing.Color.Red));
                Assert.Equal("!!!Found 5 Errors.", f.Get<ToolStripLabel>("toolStripLabel_FlowErrorCount").Text);
                // Row numbers in the messages are zero-based, so f.csv:1 is the second line. The
                // set row is reported in a different format, and the play row with only its
                // command is reported with an empty name.
                Assert.Equal(new[] {
                    "Error101 (f.csv:1): <x.wav> is not found in this flow.",
                    "Error102 (f.csv:2): Label <b> is not found in this flow.",
                    "Error103 (f.csv:3): Command <foo> is UNKNOWN.",
                    "Line4, Error200 : [aux9] is not available.",
                    "Error101 (f.csv:6): <> is not found in this flow." }, f.Get<ListBox>("listBoxConsole").Items.Cast<string>());
            }
        }

        [Fact]
        public void ConsoleListsMessagesAndClears()
        {
            using (var f = Dialogs.Open())
            {
                var console = f.Get<ListBox>("listBoxConsole");
                // Only the last item is checked, so lines the window logged earlier do not matter.
                f.Call("Log", "hello");
                Assert.Equal("hello", console.Items.Cast<string>().Last());
                f.Press("ButtonConsoleClear_Click");
                Assert.Empty(console.Items);
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            using (var f = Dialogs.Open())
            {
                string shown = null;
                Dialogs.Answer(() => f.Press("informationToolStripMenuItem_Click"),
                    d => { shown = ((FormInfo)d).label_version.Text; Dialogs.Ok(d); });
                // The label is "Version " followed by the program assembly's version.
                Assert.Equal("Version " + typeof(Form1).Assembly.GetName().Version, shown);
            }
        }
    }
}
