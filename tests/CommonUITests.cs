/*
 * xUnit checks for the Common.UI dialogs and controls. A modal dialog is answered through
 * Support.AnswerModal, which is given its action before the code that opens the dialog runs;
 * nested calls answer a dialog opened from inside another one. Private controls and menu items are
 * reached by reflection or by their field names, so those names must match the designer's fields
 * exactly. Each resolver test builds a fresh conflict: a.txt holds "new" in one temp folder and
 * "old" in another.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.UI;
using Common.UI.Donate;
using Common.UI.Files;
using Common.UI.Files.Resolve;
using Xunit;

namespace Tests
{
    public class CommonUITests
    {
        private static string[] Conflict(out string from, out string to)
        {
            // Two separate folders give the same file name on both sides, so Resolve finds an
            // existing target.
            string source = Support.NewFolder(), target = Support.NewFolder();
            from = Path.Combine(source, "a.txt");
            to = Path.Combine(target, "a.txt");
            File.WriteAllText(from, "new");
            File.WriteAllText(to, "old");
            return new[] { source, target };
        }

        private static ResolveResult Answer(Resolver resolver, string from, string to, string button)
        {
            // The answer is set up before Resolve, which opens the dialog that the answer clicks
            // through.
            Support.AnswerModal(form => Support.Find<Button>(form, button).PerformClick());
            return resolver.Resolve(from, to);
        }

        [Fact]
        public void ResolverTakesTheChoiceMadeInResolveControl()
        {
            string from, to;
            Conflict(out from, out to);
            var resolver = new Resolver();
            Assert.Equal(ResolveResult.Rewrite, Answer(resolver, from, to, "btnRewrite"));
            Assert.Equal(ResolveResult.Skip, Answer(resolver, from, to, "btnSkip"));
            // A choice for all is remembered and asks no more.
            Assert.Equal(ResolveResult.Skip, Answer(resolver, from, to, "btnSkipAll"));
            // No answer is set up for this call, so the Skip comes from the remembered skip-all
            // choice, not from a dialog.
            Assert.Equal(ResolveResult.Skip, resolver.Resolve(from, to));
            // No conflict, no question.
            Assert.Equal(ResolveResult.Rewrite, resolver.Resolve(from, to + ".none"));

            // A file's details are shown before its control has a window.
            var info = new FileInfoControl { FilePath = from };
            Assert.False(info.IsHandleCreated);
            Assert.Equal("a.txt", Support.Find<Label>(info, "lblFileName").Text);
        }

        [Fact]
        public void ResolverRenamesThroughNewNameForm()
        {
            string from, to;
            Conflict(out from, out to);
            var resolver = new Resolver();
            Support.AnswerModal(form =>
            {
                Support.AnswerModal(nameForm =>
                {
                    ((NewNameForm)nameForm).FileName = "b.txt";
                    Support.Find<Button>(nameForm, "btnOK").PerformClick();
                });
                Support.Find<Button>(form, "btnRename").PerformClick();
            });
            // The inner answer is set up inside the outer action, just before btnRename opens the
            // name form. The result is Rewrite with ToFile pointing at b.txt in the target folder.
            Assert.Equal(ResolveResult.Rewrite, resolver.Resolve(from, to));
            Assert.Equal(Path.Combine(Path.GetDirectoryName(to), "b.txt"), resolver.ToFile);

            // Renaming the file in the way moves it aside and keeps the target path.
            Support.AnswerModal(form =>
            {
                Support.AnswerModal(nameForm =>
                {
                    ((NewNameForm)nameForm).FileName = "kept.txt";
                    Support.Find<Button>(nameForm, "btnOK").PerformClick();
                });
                MenuItem(form, "переименоватьИмеющийсяФайлToolStripMenuItem").PerformClick();
            });
            // A new Resolver is used so that no choice from the first half carries over.
            Assert.Equal(ResolveResult.Rewrite, new Resolver().Resolve(from, to));
            Assert.Equal("old", File.ReadAllText(Path.Combine(Path.GetDirectoryName(to), "kept.txt")));
            Assert.False(File.Exists(to));
        }

        private static ToolStripMenuItem MenuItem(Form form, string name)
        {
            // The menu items are private fields of the ResolveControl named resolveControl1 on the
            // dialog, read by reflection.
            return (ToolStripMenuItem)typeof(ResolveControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Support.Find<ResolveControl>(form, "resolveControl1"));
        }

        [Fact]
        public void ResolverRenamesAutomaticallyFromTheFirstConflict()
        {
            string from, to;
            Conflict(out from, out to);
            // The same (0) suffix that FileUtils.GenerateUniqueName gives for a first free name.
            string renamed = Path.Combine(Path.GetDirectoryName(to), "a(0).txt");
            var resolver = new Resolver();
            Support.AnswerModal(form => MenuItem(form, "автоматическиПереименовыватьКопируемыеФайлыToolStripMenuItem").PerformClick());
            Assert.Equal(ResolveResult.Rewrite, resolver.Resolve(from, to));
            Assert.Equal(renamed, resolver.ToFile);
            // The copied file takes the new name, so the existing target keeps "old".
            Assert.Equal("old", File.ReadAllText(to));

            // Renaming the existing files moves the file in the way aside and keeps the target.
            File.Delete(renamed);
            // The earlier renamed file has been deleted so that a(0).txt is free again, and a new
            // Resolver starts without the earlier choice.
            resolver = new Resolver();
            Support.AnswerModal(form => MenuItem(form, "автоматическиПереименовыватьИмеющиесяФайлыToolStripMenuItem").PerformClick());
            Assert.Equal(ResolveResult.Rewrite, resolver.Resolve(from, to));
            Assert.Equal(to, resolver.ToFile);
            Assert.Equal("old", File.ReadAllText(renamed));
            Assert.False(File.Exists(to));
        }

        [Fact]
        public void FileBrowserTextBoxControlKeepsHistoryNewestFirst()
        {
            string folder = Support.NewFolder();
            string name = Path.Combine(folder, "history.txt");
            string a = Path.Combine(folder, "a.txt"), b = Path.Combine(folder, "b.txt");
            File.WriteAllText(a, "");
            File.WriteAllText(b, "");
            var control = new FileBrowserTextBoxControl { UseHistory = true, PathsHistoryFileName = name };
            control.FilePath = a;
            control.FilePath = b;
            control.FilePath = a;
            control.FilePath = Path.Combine(folder, "missing.txt");
            // a, b, a leaves a newest first with no duplicate. The missing file is never recorded,
            // so the history is a, b.
            Assert.Equal(new[] { a, b }, File.ReadAllLines(name));
        }

        [Fact]
        public void FileBrowserTextBoxControlListsTheTypedFolder()
        {
            string folder = Support.NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "a.txt"), "");
            File.WriteAllText(Path.Combine(folder, "b.log"), "");
            using (var form = new Form())
            {
                var control = new FileBrowserTextBoxControl { ShowInnerButton = true, Filter = "Text files|*.txt;*.csv|All files|*.*" };
                form.Controls.Add(control);
                form.Show();
                control.FilePath = folder + Path.DirectorySeparatorChar;
                Support.Find<Button>(control, "btnInner").PerformClick();
                var inner = (ContextMenuStrip)typeof(FileBrowserTextBoxControl).GetField("cntxInner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
                // The filter's first entry is *.txt;*.csv, so b.log is left out. The folder comes
                // first, with a trailing separator.
                Assert.Equal(new[] { "sub\\", "a.txt" }, inner.Items.Cast<ToolStripItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void DockPanelCollapsesToItsButtonAndReopens()
        {
            var panel = new DockPanel { Dock = DockStyle.Left, Size = new System.Drawing.Size(200, 300) };
            bool? shown = null;
            panel.DockVisibleChanged += visible => shown = visible;
            panel.SetOpened(false);
            // DockVisibleChanged reports false on close and true on reopen.
            Assert.Equal(false, shown);
            Assert.Equal(9, panel.Width);
            panel.SetOpened(true);
            Assert.Equal(true, shown);
            // Reopening brings back the width of 200 that the panel had before it collapsed.
            Assert.Equal(200, panel.Width);
            // With the button on the other side it closes to the button as well.
            panel.InverseButtonPosition = true;
            panel.SetOpened(false);
            Assert.Equal(9, panel.Width);

            // A collapsed text panel gets its minimum size back when it expands.
            var textPanel = new DockTextPanel { MinimumSize = new System.Drawing.Size(50, 100) };
            textPanel.Expanded = false;
            // A height of 22 is below the minimum height of 100, so collapsing must lower
            // MinimumSize, and expanding must restore it.
            Assert.Equal(22, textPanel.Height);
            textPanel.Expanded = true;
            Assert.Equal(new System.Drawing.Size(50, 100), textPanel.MinimumSize);
        }

        [Fact]
        public void AboutAuthorFormShowsTheDonateDialog()
        {
            using (var about = new AboutAuthorForm("FileListViewer"))
            {
                about.Show();
                string title = null;
                // The action records the dialog's title and whether any top-level control shows
                // the product name, then closes the dialog so that PerformClick returns.
                Support.AnswerModal(donate => { title = donate.Text + ":" + donate.Controls.Cast<Control>().Any(c => c.Text == "FileListViewer"); donate.Close(); });
                Support.Find<Button>(about, "btnDonate").PerformClick();
                Assert.Equal("Donate:True", title);
                Assert.NotNull(about.Icon);
            }
        }

        [Fact]
        public void FileTypesControlListsEveryFileType()
        {
            var control = new FileTypesControl();
            // Only the number of child controls is checked, not what each one shows.
            Assert.Equal(6, control.Controls.Count);
        }
    }
}
