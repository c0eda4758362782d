using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Bentley.DgnPlatform;
using Bentley.ECObjects.Instance;
using Bentley.Markup;
using Xunit;

namespace Bentley.Tests
{
    public unsafe class MarkupManagerTests
    {
        private sealed class Manager : IDisposable
        {
            /// <summary>
            /// The file is never freed; Dispose closes only the form.
            /// </summary>
            public readonly DgnFile* File = DgnFile.Create("site.dgn");
            public readonly MarkupHost Host;
            public readonly Form Form = new Form();
            public readonly MarkupManagerCoreControl Control;
            public readonly ListView Markups, Comments;
            public readonly ToolStrip Strip;

            public Manager()
            {
                File->AddMarkup(MarkupHost.NewMarkup("Kerb", "Open"));
                File->AddMarkup(MarkupHost.NewMarkup("Drain", "Open"));
                // Two open markups and one closed one let the filter tests tell the "Active"
                // listing from "All".
                File->AddMarkup(MarkupHost.NewMarkup("Fence", "Closed"));
                Host = new MarkupHost(File);
                Control = new MarkupManagerCoreControl(Host) { Dock = DockStyle.Fill };
                Control.AddButtonToToolStrip(new DeleteMarkupButton(Host), true, false);
                Control.AddButtonToToolStrip(new CommitMarkupsButton(Host), false, false);
                Form.Controls.Add(Control);
                Form.Show();
                // Controls are found by name anywhere in the tree. Single fails if a name is
                // missing or repeated.
                Markups = (ListView)Control.Controls.Find("markupListView", true).Single();
                Comments = (ListView)Control.Controls.Find("commentListView", true).Single();
                Strip = (ToolStrip)Control.Controls.Find("markupsToolStrip", true).Single();
            }

            public string[] Listed(ListView list)
            {
                // The names are sorted so the comparison does not depend on the list's display
                // order.
                return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text).OrderBy(n => n).ToArray();
            }

            public void Select(string markupName)
            {
                Markups.Items.Cast<ListViewItem>().Single(i => i.SubItems[0].Text == markupName).Selected = true;
                // Selection is handled through the message loop. Pumping until the comment button
                // is enabled means the selection has been processed.
                Pump(() => Strip.Items["newCommentButton"].Enabled);
            }

            public static void Pump(Func<bool> done)
            {
                Stopwatch watch = Stopwatch.StartNew();
                // Pumping stops after 3 seconds without failing, and the assertion that follows
                // then reports the problem.
                while (!done() && watch.ElapsedMilliseconds < 3000)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }

            public void Dispose()
            {
                Form.Dispose();
            }
        }

        [Fact]
        public void Lists_the_files_open_markups_and_all_of_them_once_the_filter_changes()
        {
            using (Manager m = new Manager())
            {
                // Fence is closed, so the default filter hides it.
                Assert.Equal(new[] { "Drain", "Kerb" }, m.Listed(m.Markups));
                m.Host.Filter = MarkupFilters.AllMarkups;
                m.Host.OnSelectedFilterChanged();
                Assert.Equal(new[] { "Drain", "Fence", "Kerb" }, m.Listed(m.Markups));
            }
        }

        [Fact]
        public void Commit_saves_the_files_changes_and_delete_removes_the_selected_markup()
        {
            using (Manager m = new Manager())
            {
                ToolStripItem commit = m.Strip.Items["markupCommitButton"];
                // Adding the markups left uncommitted changes, which is what enables the commit
                // button.
                Assert.True(commit.Enabled);
                commit.PerformClick();
                Assert.False(m.File->HasUncommittedChanges());
                Assert.False(commit.Enabled);

                m.Select("Kerb");
                m.Strip.Items["deleteMarkupButton"].PerformClick();
                Assert.Equal(new[] { "Drain" }, m.Listed(m.Markups));
                // The file still holds the closed Fence, which the open-only list never shows.
                Assert.Equal(new[] { "Drain", "Fence" }, m.File->GetMarkups().Select(k => k["Name"].StringValue).OrderBy(n => n));
            }
        }

        [Fact]
        public void A_new_comment_is_added_to_the_selected_markup_and_an_empty_one_is_not()
        {
            using (Manager m = new Manager())
            {
                m.Select("Drain");
                m.Strip.Items["newCommentButton"].PerformClick();
                Assert.NotNull(m.Host.CommentForm);
                // An empty comment is not stored against the markup.
                m.Host.OnAddMarkupComment(m.Host.CommentForm, "", m.Host.MasterFileName, "Drain");
                Assert.Empty(m.File->GetMarkupComments("Drain"));
                m.Host.OnAddMarkupComment(m.Host.CommentForm, "Raise the gully", m.Host.MasterFileName, "Drain");
                Assert.Equal(new[] { "Raise the gully" }, m.Listed(m.Comments));
            }
        }

        /// <summary>The markup host with the edit form's part: the form holds the control.</summary>
        private sealed class EditHost : MarkupHost, IMarkupEditFormController
        {
            public EditHost(DgnFile* file) : base(file) { }
            public void ShowMarkupEditForm(MarkupEditControl markupEditControl) { }
            public void SetAcceptButton(IButtonControl button) { }
            public void SetCancelButton(IButtonControl button) { }
            public void CloseDialog() { }
            public void OnClosing() { }
            public event CancelEventHandler Closing { add { } remove { } }
        }

        [Fact]
        public void Markup_edit_ok_keeps_the_stored_status_when_the_configuration_lists_no_values()
        {
            DgnFile* file = DgnFile.Create("site.dgn");
            IECInstance kerb = MarkupHost.NewMarkup("Kerb", "Open");
            file->AddMarkup(kerb);
            using (Form form = new Form())
            {
                // This markup must already be in the file before the control is built.
                MarkupEditControl control = new MarkupEditControl("site.dgn", "Kerb", true, false, new EditHost(file));
                form.Controls.Add(control);
                form.Show();
                ((Button)control.Controls.Find("okButton", true).Single()).PerformClick();
            }
            // GetValuesForProperty returns no values, and OK must then leave the stored status as
            // it was.
            Assert.Equal("Open", kerb["Status"].StringValue);
        }

        [Fact]
        public void Command_line_with_a_quoted_folder_ending_in_a_backslash_or_an_unclosed_quote_is_split()
        {
            // A backslash just before the closing quote stays part of the path and does not escape
            // the quote.
            Assert.Equal(new[] { @"C:\markups\", "site.dgn" }, Utilities.ParseCmdLine("\"C:\\markups\\\" site.dgn"));
            // An unclosed quote runs to the end of the line, taking the space into the argument.
            Assert.Equal(new[] { "site.dgn", "C:\\my markups" }, Utilities.ParseCmdLine("site.dgn \"C:\\my markups"));
        }
    }
}
