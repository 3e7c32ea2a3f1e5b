/*
 * Lets the user pick a folder, then sorts the files directly inside it into category subfolders
 * and logs the folder layout before and after. The Browse handler stores the chosen path in the
 * read-only text box and enables Start. The Start handler reads that text back as its only input,
 * so Start cannot run before a folder has been picked. Sorting is a fixed sequence of blocks, each
 * creating one subfolder and moving the files that match its patterns. Every filesystem error is
 * swallowed so one failed file does not stop the rest, and a final pass sweeps whatever remains
 * into per-extension folders under Other Files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace File_Organizer
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows a folder picker. Only an OK result changes state, so cancelling leaves any earlier
        /// path and the Start button's state as they were.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "Select target folder that you want to organize files which are into it...";
            fbd.ShowNewFolderButton = false;

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = fbd.SelectedPath;
                // The designer creates Start disabled, and this is the only place in the shown
                // code that enables it, so button1_Click always finds a path from the dialog in
                // the text box.
                button1.Enabled = true;
            }
        }

        /// <summary>
        /// Runs the whole sort inside this click handler on the UI thread and returns only after
        /// the final message box is closed. The before and after folder listings in the log box are
        /// the only record of what changed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string folderpath = textBox1.Text;

            // Only the first character of the path is compared, ordinally: "C:\Users\me" gets the
            // Access Denied message, while "D:\Downloads" proceeds. Substring(0, 1) needs a
            // non-empty string, which the dialog-selected path supplies.
            if (folderpath.Substring(0, 1) != "C")
            {
                // Both buttons are turned off so neither the path nor a second run can start while
                // files are being moved.
                button1.Enabled = false;
                button2.Enabled = false;

                progressBar1.UseWaitCursor = true;
                // Marquee style animates without a value; the handler never counts files, so it
                // has no fraction done to report.
                progressBar1.Style = ProgressBarStyle.Marquee;
                progressBar1.MarqueeAnimationSpeed = 15;

                // Snapshot of the subfolders before sorting; compared with the listing at the end,
                // it shows the user which category folders were added.
                string[] folders = Directory.GetDirectories(folderpath);
                foreach (string folder in folders)
                {
                    richTextBox1.AppendText(folder);
                    richTextBox1.AppendText("\n");
                }

                // Every category block has this shape: CreateDirectory, which does nothing if the
                // folder already exists, and then the move loop in finally. Because the loop sits
                // in finally, it runs even when creation throws; each move then fails and is
                // swallowed, leaving those files at the top level for the Other Files pass.
                try
                {
                    Directory.CreateDirectory(folderpath + "\\" + "Text Files");
                }
                catch { }
                finally
                {
                    // Only the top level is searched, so files already inside category folders
                    // from an earlier run are not touched again.
                    string[] text_patterns = Directory.GetFiles(folderpath, "*.txt", SearchOption.TopDirectoryOnly);
                    foreach (string text in text_patterns)
                    {
                        string filename = Path.GetFileName(text);
                        try
                        {
                            // File.Move throws when the destination name already exists, and the
                            // empty catch leaves such a file where it is. Example: on a second
                            // run, a new notes.txt that clashes with Text Files\notes.txt stays at
                            // the top level, and the last pass then moves it to Other
                            // Files\.txt\notes.txt.
                            File.Move(text, folderpath + "\\" + "Text Files" + "\\" + filename);
                        }
                        catch { }
                    }
                }

                try
                {
                    Directory.CreateDirectory(folderpath + "\\" + "Documents");
                }
                catch { }
                finally
                {
                    string[] pdf_patterns = Directory.GetFiles(folderpath, "*.pdf", SearchOption.TopDirectoryOnly);
                    foreach (string pdf in pdf_patterns)
                    {
                        string filename = Path.GetFileName(pdf);
                        try
                        {
                            File.Move(pdf, folderpath + "\\" + "Documents" + "\\" + filename);
                        }
                        catch { }
                    }
                }

                try
                {
                    Directory.CreateDirectory(folderpath + "\\" + "Excel Files");
                }
                catch { }
                finally
                {
                    string[] excel_patterns = Directory.GetFiles(folderpath, "*.xls", SearchOption.TopDirectoryOnly);
                    foreach (string excel in excel_patterns)
                    {
                        string filename = Path.GetFileName(excel);
                        try
                        {
                            File.Move(excel, folderpath + "\\" + "Excel Files" + "\\" + filename);
                        }
                        catch { }
                    }
                }

                try
                {
                    Directory.CreateDirectory(folderpath + "\\" + "Images");
                }
                catch { }
                finally
                {
                    // Both lists are taken before either loop moves anything. Since a file has one
                    // extension, no path appears in both, and both loops target the same Images
                    // folder.
                    string[] pngphoto_patterns = Directory.GetFiles(folderpath, "*.png", SearchOption.TopDirectoryOnly);
                    string[] jpgphoto_patterns = Directory.GetFiles(folderpath, "*.jpg", SearchOption.TopDirectoryOnly);
                    foreach (string png in pngphoto_patterns)
                    {
                        string filename = Path.GetFileName(png);
                        try
                        {
                            File.Move(png, folderpath + "\\" + "Images" + "\\" + filename);
                        }
                        catch { }
                    }
                    foreach (string jpg in jpgphoto_patterns)
                    {
                        string filename = Path.GetFileName(jpg);
                        try
                        {
                            File.Move(jpg, folderpath + "\\" + "Images" + "\\" + filename);
                        }
                        catch { }
                    }
                }

                try
                {
                    Directory.CreateDirectory(folderpath + "\\" + "Musics");
                }
                catch { }
                finally
                {
                    string[] mp3 = Directory.GetFiles(folderpath, "*.mp3", SearchOption.TopDirectoryOnly);

                    foreach (string mp3_file in mp3)
                    {
                        string filename = Path.GetFileName(mp3_file);
                        try
                        {
                            File.Move(mp3_file, folderpath + "\\" + "Musics" + "\\" + filename);
                        }
                        catch { }
                    }
                }


                try
                {
                    Directory.CreateDirectory(folderpath + "\\" + "Videos");
                }
                catch { }
                finally
                {
                    // Four patterns feed one Videos folder. A clip.mp4 that collides with one
                    // already in Videos is caught like any other failed move and left for the
                    // Other Files pass.
                    string[] mp4 = Directory.GetFiles(folderpath, "*.mp4", SearchOption.TopDirectoryOnly);
                    string[] mkv = Directory.GetFiles(folderpath, "*.mkv", SearchOption.TopDirectoryOnly);
                    string[] wmv = Directory.GetFiles(folderpath, "*.wmv", SearchOption.TopDirectoryOnly);
                    string[] avi = Directory.GetFiles(folderpath, "*.avi", SearchOption.TopDirectoryOnly);

                    foreach (string file_mp4 in mp4)
                    {
                        string filename = Path.GetFileName(file_mp4);
                        try
                        {
                            File.Move(file_mp4, folderpath + "\\" + "Videos" + "\\" + filename);
                        }
                        catch { }
                    }
                    foreach (string file_mkv in mkv)
                    {
                        string filename = Path.GetFileName(file_mkv);
                        try
                        {
                            File.Move(file_mkv, folderpath + "\\" + "Videos" + "\\" + filename);
                        }
                        catch { }
                    }
                    foreach (string file_wmv in wmv)
                    {
                        string filename = Path.GetFileName(file_wmv);
                        try
                        {
                            File.Move(file_wmv, folderpath + "\\" + "Videos" + "\\" + filename);
                        }
                        catch { }
                    }
                    foreach (string file_avi in avi)
                    {
                        string filename = Path.GetFileName(file_avi);
                        try
                        {
                            File.Move(file_avi, folderpath + "\\" + "Videos" + "\\" + filename);
                        }
                        catch { }
                    }
                }

                try
                {
                    Directory.CreateDirectory(folderpath + "\\" + "Compressed");
                }
                catch { }
                finally
                {
                    string[] zip = Directory.GetFiles(folderpath, "*.zip", SearchOption.TopDirectoryOnly);
                    string[] seven_zip = Directory.GetFiles(folderpath, "*.7z", SearchOption.TopDirectoryOnly);
                    string[] rar = Directory.GetFiles(folderpath, "*.rar", SearchOption.TopDirectoryOnly);

                    foreach (string zip_file in zip)
                    {
                        string filename = Path.GetFileName(zip_file);
                        try
                        {
                            File.Move(zip_file, folderpath + "\\" + "Compressed" + "\\" + filename);
                        }
                        catch { }
                    }
                    foreach (string sevenzip_file in seven_zip)
                    {
                        string filename = Path.GetFileName(sevenzip_file);
                        try
                        {
                            File.Move(sevenzip_file, folderpath + "\\" + "Compressed" + "\\" + filename);
                        }
                        catch { }
                    }
                    foreach (string rar_file in rar)
                    {
                        string filename = Path.GetFileName(rar_file);
                        try
                        {
                            File.Move(rar_file, folderpath + "\\" + "Compressed" + "\\" + filename);
                        }
                        catch { }
                    }
                }

                try
                {
                    Directory.CreateDirectory(folderpath + "\\" + "PowerPoint Files");
                }
                catch { }
                finally
                {
                    // Only .pptx is matched here, so an older deck such as talk.ppt falls through
                    // to Other Files\.ppt.
                    string[] pptx = Directory.GetFiles(folderpath, "*.pptx", SearchOption.TopDirectoryOnly);

                    foreach (string pptx_file in pptx)
                    {
                        string filename = Path.GetFileName(pptx_file);
                        try
                        {
                            File.Move(pptx_file, folderpath + "\\" + "PowerPoint Files" + "\\" + filename);
                        }
                        catch { }
                    }
                }

                try
                {
                    Directory.CreateDirectory(folderpath + "\\" + "Word Files");
                }
                catch { }
                finally
                {
                    // As with PowerPoint, only .docx is matched; letter.doc ends up in Other
                    // Files\.doc.
                    string[] docx = Directory.GetFiles(folderpath, "*.docx", SearchOption.TopDirectoryOnly);

                    foreach (string docx_file in docx)
                    {
                        string filename = Path.GetFileName(docx_file);
                        try
                        {
                            File.Move(docx_file, folderpath + "\\" + "Word Files" + "\\" + filename);
                        }
                        catch { }
                    }
                }

                // This block runs last, so the only files still at the top level when it lists the
                // folder are those whose extensions no category above claimed, plus any whose
                // earlier move failed.
                try
                {
                    Directory.CreateDirectory(folderpath + "\\" + "Other Files");
                }
                catch { }
                finally
                {
                    DirectoryInfo d = new DirectoryInfo(folderpath);
                    // d.GetFiles() is read once here, so the set of extensions is fixed before any
                    // Other Files subfolder is made. FileInfo.Extension keeps the leading dot, so
                    // report.csv gives the folder name Other Files\.csv.
                    IEnumerable<string> type_patterns = d.GetFiles().Select(x => x.Extension).Distinct();

                    foreach (var item in type_patterns)
                    {
                        try
                        {
                            Directory.CreateDirectory(folderpath + "\\Other Files\\" + item);
                        }
                        catch { }

                        // The folder is re-listed on each pass, so files moved by earlier passes
                        // are gone. The extension test ignores case, so the first variant of an
                        // extension collects every case form, such as ".jpg" and ".JPG". The later
                        // variant then finds nothing.
                        IEnumerable<string> other_results = Directory.GetFiles(folderpath, "*.*", SearchOption.TopDirectoryOnly).Where(y => string.Equals(Path.GetExtension(y), item, StringComparison.OrdinalIgnoreCase));

                        foreach (string other_filenames in other_results)
                        {
                            string filename = Path.GetFileName(other_filenames);
                            try
                            {
                                // The target folder is the one created just above for this
                                // extension. A failed move leaves the file at the top level, and
                                // nothing later retries it.
                                File.Move(other_filenames, folderpath + "\\" + "Other Files" + "\\" + item + "\\" + filename);
                            }
                            catch { }
                        }
                    }
                }

                // Two separator lines divide the before listing from the after listing in the log
                // box.
                richTextBox1.AppendText("---------------------------------------------------------------------------------------------------------------------------");
                richTextBox1.AppendText("\n");
                richTextBox1.AppendText("---------------------------------------------------------------------------------------------------------------------------");
                richTextBox1.AppendText("\n");

                // Each category folder is created before its loop runs, so this listing shows it
                // even when no file landed in it.
                string[] folders_updated = Directory.GetDirectories(folderpath);
                foreach (string folder_update in folders_updated)
                {
                    richTextBox1.AppendText(folder_update);
                    richTextBox1.AppendText("\n");
                }

                // Switching back to Blocks with Value 100 shows a full bar. 100 is the ProgressBar
                // default Maximum, and the designer sets no other.
                progressBar1.Style = ProgressBarStyle.Blocks;
                progressBar1.Value = 100;

                MessageBox.Show("Task Finished!", "Completed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // When the path starts with C, this message is the only effect: no folder is
                // created and nothing is moved, and both buttons stay enabled.
                MessageBox.Show("You can not organize files in system partition!", "Access Denied!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
