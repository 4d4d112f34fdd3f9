/*
 * Exercises Form1 through its controls and the modal windows it opens. Tests set text boxes or
 * click buttons, and Answer replies to each dialog or message box in turn. They then check text
 * boxes, preview images and the desktop.ini or icon files written into the temp folder. Wait pumps
 * messages so Form1's own timer can run between steps, and Dispose closes the form and removes
 * everything the test wrote.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsApplication1.Tests
{
    // Drives Form1 as a user does; each test has its own window and temp folder.
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh form and a new
        /// random folder name.
        /// </summary>
        private Form1 form = new Form1();
        private string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Form1Tests()
        {
            Directory.CreateDirectory(folder);
            // Mono's file dialogs open on the Desktop when the folder they last showed is gone
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // Show opens the form modelessly, so the test keeps running while the window is
            // visible.
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            // The delete is recursive, so it also removes desktop.ini and any icons the test
            // wrote.
            Directory.Delete(folder, true);
        }

        // lets Timer1 tick, as it does before a user can click
        private static void Wait()
        {
            // Messages are pumped with DoEvents for 300 ms rather than sleeping, so timer ticks
            // and queued events run on this thread.
            var end = DateTime.Now.AddMilliseconds(300);
            while (DateTime.Now < end)
                Application.DoEvents();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Lists every descendant depth-first, each parent before its children. For example, a
            // panel holding a button yields the panel, then the button.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        // Clicks the button and answers each modal window it opens in turn: a file dialog gets the
        // answer as its file name, a folder dialog the folder node so named, a box the button so named.
        // Gives the captions of the windows answered.
        private static List<string> Answer(Button button, params string[] answers)
        {
            var captions = new List<string>();
            var answered = new List<Form>();
            // This WinForms timer ticks on the UI thread. PerformClick below blocks inside the
            // dialog's modal loop, and that loop keeps dispatching these ticks.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // Each tick answers at most one modal window that has not been answered before.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !answered.Contains(f));
                if (box == null || captions.Count == answers.Length)
                    return;
                answered.Add(box);
                captions.Add(box.Text);
                // Answers are used in order, so the first window gets answers[0] and the second
                // gets answers[1].
                string answer = answers[captions.Count - 1];
                var controls = All(box).ToList();
                // A file dialog is recognised by its editable file-name combo box, and a folder
                // dialog by its tree view.
                var fileName = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                var folders = controls.OfType<TreeView>().FirstOrDefault();
                if (fileName != null)
                {
                    fileName.Text = answer;
                    // The answer becomes the caption of the dialog's Open or Save button, so the
                    // click below confirms the typed name.
                    answer = controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").Text;
                }
                else if (folders != null)
                {
                    // Only the children of the first root node are searched, for example the
                    // "Personal" node.
                    folders.SelectedNode = folders.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == answer);
                    answer = "OK";
                }

                // When no button has the answer as its caption, the answer is read as a
                // DialogResult name such as "Yes". Enum.Parse throws on any other text.
                var choice = controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                if (choice != null)
                    choice.PerformClick();
                else
                    box.DialogResult = (DialogResult)Enum.Parse(typeof(DialogResult), answer);
            };
            Wait();
            timer.Start();
            try
            {
                button.PerformClick();
            }
            finally
            {
                // Stopping the timer in finally keeps it from answering windows in later code,
                // even if the click throws.
                timer.Stop();
            }
            // Fails if fewer windows appeared than answers were given.
            Assert.Equal(answers.Length, captions.Count);
            return captions;
        }

        private string MakeIcon(string name)
        {
            string path = Path.Combine(folder, name);
            // Saves a blank 16×16 bitmap in icon format, so the form sees a real icon file.
            using (var bitmap = new Bitmap(16, 16))
            using (var stream = File.Create(path))
                Icon.FromHandle(bitmap.GetHicon()).Save(stream);
            return path;
        }

        [Fact]
        public void StartShowsUserName()
        {
            Assert.True(form.Visible);
            Assert.Equal(Environment.UserName, form.Label2.Text);
        }

        [Fact]
        public void ApplyAndExtractEnableOnlyWhenBothPathsAreChosen()
        {
            Wait();
            // Button3 (apply) needs TextBox1 and TextBox2, and Button7 (extract) needs TextBox3
            // and TextBox4. Setting only the folder and program fields first shows that one path
            // alone enables neither button.
            Assert.False(form.Button3.Enabled);
            Assert.False(form.Button7.Enabled);
            form.TextBox1.Text = folder;
            form.TextBox3.Text = folder;
            Wait();
            Assert.False(form.Button3.Enabled);
            Assert.False(form.Button7.Enabled);
            form.TextBox2.Text = "icon.ico";
            form.TextBox4.Text = "out.ico";
            Wait();
            Assert.True(form.Button3.Enabled);
            Assert.True(form.Button7.Enabled);
        }

        [Fact]
        public void PathIconButtonsTakeTheFolderAndIconChosen()
        {
            Answer(form.Button1, "Personal");
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), form.TextBox1.Text);
            string icon = MakeIcon("a.ico");
            Answer(form.Button2, icon);
            Assert.Equal(icon, form.TextBox2.Text);
            Assert.NotNull(form.PictureBox1.Image);
            string text = Path.Combine(folder, "notes.txt");
            File.WriteAllText(text, "not an icon");
            // A file that is not an icon brings a second box captioned "No Icon Selected", and
            // TextBox2 keeps the earlier icon.
            Assert.Equal("No Icon Selected", Answer(form.Button2, text, "OK")[1]);
            Assert.Equal(icon, form.TextBox2.Text);
        }

        [Fact]
        public void PathOpenSaveButtonsTakeTheFileAndSavePathChosen()
        {
            string program = Path.Combine(folder, "program.exe");
            File.WriteAllText(program, "");
            Answer(form.Button6, program);
            Assert.Equal(program, form.TextBox3.Text);
            Assert.NotNull(form.PictureBox2.Image);
            // The save name is given without an extension, and the form stores it with ".ico"
            // added.
            Answer(form.Button5, Path.Combine(folder, "out"));
            Assert.Equal(Path.Combine(folder, "out.ico"), form.TextBox4.Text);
        }

        [Fact]
        public void ApplyWritesDesktopIniNamingTheIconAndReplacesIt()
        {
            string ini = Path.Combine(folder, "desktop.ini");
            form.TextBox1.Text = folder;
            form.TextBox2.Text = MakeIcon("a.ico");
            // Apply first asks through a Warning box, answered Yes, and then reports Success.
            Assert.Equal(new[] { "Warning", "Success" }, Answer(form.Button3, "Yes", "OK"));
            Assert.Contains("IconFile=" + form.TextBox2.Text, File.ReadAllLines(ini));
            form.TextBox2.Text = MakeIcon("b.ico");
            Answer(form.Button3, "Yes", "OK");
            // The second apply must replace the file: the section header comes first, IconResource
            // uses index 0, and nothing mentions a.ico any more.
            var lines = File.ReadAllLines(ini);
            Assert.Equal("[.ShellClassInfo]", lines[0]);
            Assert.Contains("IconResource=" + form.TextBox2.Text + ",0", lines);
            Assert.Contains("IconFile=" + form.TextBox2.Text, lines);
            Assert.DoesNotContain(lines, line => line.Contains("a.ico"));
        }

        [Fact]
        public void ApplyWithMissingIconSaysSoAndWritesNothing()
        {
            form.TextBox1.Text = folder;
            form.TextBox2.Text = Path.Combine(folder, "missing.ico");
            Assert.Equal("No Icon Selected", Answer(form.Button3, "Yes", "OK")[1]);
            // A missing icon must stop the apply before desktop.ini is created.
            Assert.False(File.Exists(Path.Combine(folder, "desktop.ini")));
        }

        [Fact]
        public void AboutOpensAgainAfterItWasClosed()
        {
            form.Button4.PerformClick();
            var about = Application.OpenForms.OfType<About>().Single();
            about.Button1.PerformClick();
            // Clicking OK must close the dialog, not just hide it.
            Assert.Empty(Application.OpenForms.OfType<About>());
            form.Button4.PerformClick();
            Assert.True(Application.OpenForms.OfType<About>().Single().Visible);
            // Closing it here keeps this window out of Application.OpenForms for the tests that
            // follow.
            Application.OpenForms.OfType<About>().Single().Close();
        }

        [Fact]
        public void ExtractIconWritesTheSavePathChosenOnce()
        {
            string program = Path.Combine(folder, "program.exe");
            File.WriteAllText(program, "");
            Answer(form.Button6, program);
            Answer(form.Button5, Path.Combine(folder, "out"));
            string saved = form.TextBox4.Text;
            Assert.Equal(new[] { "Success" }, Answer(form.Button7, "OK"));
            // The saved icon must be as wide as the preview shown in PictureBox2.
            Assert.Equal(form.PictureBox2.Image.Width, new Icon(saved).Width);
            var first = File.ReadAllBytes(saved);
            // A second extract without choosing a new path must not report Success and must leave
            // the saved bytes unchanged.
            Assert.NotEqual("Success", Answer(form.Button7, "OK")[0]);
            Assert.Equal(first, File.ReadAllBytes(saved));
        }
    }
}
