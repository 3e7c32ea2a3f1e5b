/*
 * Drives Form1 through xUnit: each test gets a fresh temp folder and a shown form, reaches private
 * controls by reflection and clicks buttons, while Press answers the modal box each click opens
 * and returns its caption.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace File_Organizer.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// A random name under the temp folder gives each test its own empty directory, which
        /// Dispose removes with its contents.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly Form1 form = new Form1();

        public Form1Tests()
        {
            Directory.CreateDirectory(dir);
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            Directory.Delete(dir, true);
        }

        T Field<T>(string name)
        {
            // Reads a private instance field of the form by name; a misspelt name makes GetField
            // return null and the call throws.
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        // Presses a button of the form and answers the modal box it opens; returns the box's caption.
        string Press(string button, Action<Form> answer)
        {
            string caption = null;
            Timer timer = new Timer { Interval = 100 };
            // The tick runs on the UI thread while the modal box pumps messages; it retries every
            // 100 ms until a second form is open, then stops so the box is answered once.
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (box == null) return;
                timer.Stop();
                caption = box.Text;
                answer(box);
                box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
            timer.Start();
            // Blocks until the box closes; if the click opens no box, caption stays null.
            Field<Button>(button).PerformClick();
            timer.Stop();
            return caption;
        }

        string Start(string path)
        {
            Field<TextBox>("textBox1").Text = path;
            // Enabled by hand instead of through Browse, which the browse test shows is what
            // normally enables it.
            Field<Button>("button1").Enabled = true;
            return Press("button1", box => { });
        }

        void Write(string name, string text = "")
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, name)));
            File.WriteAllText(Path.Combine(dir, name), text);
        }

        [Fact]
        public void BrowseShowsTheChosenFolderAndEnablesStart()
        {
            string caption = Press("button2", box =>
            {
                TreeView tree = box.Controls.OfType<TreeView>().Single();
                // Selects the Personal node among the children of the dialog tree's first root
                // node.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Personal");
            });

            Assert.Equal("Browse For Folder", caption);
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Field<TextBox>("textBox1").Text);
            Assert.True(Field<Button>("button1").Enabled);
        }

        [Fact]
        public void StartSortsTopLevelFilesIntoCategoryFolders()
        {
            string[] expected =
            {
                "Text Files/a.txt", "Documents/b.pdf", "Excel Files/c.xls", "Images/d.png", "Images/e.jpg",
                "Musics/f.mp3", "Videos/g.mkv", "Compressed/h.zip", "PowerPoint Files/i.pptx", "Word Files/j.docx",
                "Other Files/Makefile", "Other Files/.md/notes.md", "Other Files/.csv/x.csv", "Other Files/.log/y.log",
                "Other Files/LICENSE", "sub/k.txt"
            };
            // Only sub/k.txt is written inside a folder; every other file starts at the top level
            // under its bare name.
            foreach (string file in expected)
                Write(file.StartsWith("sub/") ? file : Path.GetFileName(file));

            Assert.Equal("Completed", Start(dir));

            foreach (string file in expected)
                Assert.True(File.Exists(Path.Combine(dir, file)), file);
            Assert.Empty(Directory.GetFiles(dir));
            // Splits the log at dash separator lines: the first part should list the folder that
            // existed before sorting, the second every folder after it.
            string[] log = Field<RichTextBox>("richTextBox1").Text.Split(new[] { new string('-', 123) + "\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(Path.Combine(dir, "sub") + "\n", log[0]);
            Assert.Equal(string.Join("\n", Directory.GetDirectories(dir)) + "\n", log[1]);
            Assert.Equal(100, Field<ProgressBar>("progressBar1").Value);
        }

        [Fact]
        public void PathOnDriveCIsRefused()
        {
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            Write("Cfiles/a.txt");

            string caption = Start("Cfiles");
            Environment.CurrentDirectory = current;

            Assert.Equal("Access Denied!", caption);
            Assert.Equal(new[] { Path.Combine(dir, "Cfiles", "a.txt") }, Directory.GetFileSystemEntries(Path.Combine(dir, "Cfiles")));
        }

        [Fact]
        public void FileWhoseNameIsTakenInItsCategoryIsNotOverwritten()
        {
            Write("Text Files/a.txt", "old");
            Write("a.txt", "new");

            Assert.Equal("Completed", Start(dir));

            Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "Text Files", "a.txt")));
            // On a name clash the test expects the new file under Other Files/.txt and the old one
            // left untouched.
            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "Other Files", ".txt", "a.txt")));
        }
    }
}
