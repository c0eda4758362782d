using System.Linq;
using System.Windows.Forms;
using Bentley.DgnPlatform;
using Xunit;

namespace Bentley.Tests
{
    /// <summary>
    /// The host's part: a design file with two models and two named views, and a view of its first model; the explore
    /// panel's factory builds the model and named-view panels for that view.
    /// </summary>
    public unsafe class ViewPanelTests
    {
        private readonly DgnFile* m_file = DgnFile.Create("site.dgn");
        private readonly DgnModel* m_design;
        private readonly IndexedViewport* m_viewport;
        private readonly ViewInfo m_north;

        public ViewPanelTests()
        {
            m_design = m_file->CreateNewModel("Design");
            m_design->AddLevel("Walls");
            m_design->AddLevel("Doors");
            m_file->CreateNewModel("Sheet");
            m_north = ViewInfo.Create(m_design);
            m_file->CreateNamedView("North", m_north);
            m_file->CreateNamedView("Section", ViewInfo.Create(m_design));
            m_viewport = IndexedViewport.Create(ViewInfo.Create(m_design));
        }

        private T SubPanel<T>() where T : Control
        {
            DgnViewExplorePanel panel = DgnViewExplorePanelFactory.Instance.CreatePanel(m_viewport);
            TabControl tabs = (TabControl)panel.Controls[0];
            return tabs.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<T>()).Single();
        }

        [Fact]
        public void Model_panel_lists_the_files_models_and_the_root_models_levels()
        {
            ModelPanel panel = SubPanel<ModelPanel>();
            ComboBox models = panel.Controls.OfType<ComboBox>().Single();
            Assert.Equal(new[] { "Design", "Sheet" }, models.Items.Cast<string>());
            Assert.Equal("Design", models.SelectedItem);

            TreeView tree = panel.Controls.OfType<TreeView>().Single();
            TreeNode root = tree.Nodes.Cast<TreeNode>().Single();
            root.Expand();
            Assert.Equal(new[] { "Walls", "Doors" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));

            panel.HandleBeforeCheckEvent(tree, new TreeViewCancelEventArgs(root.Nodes[1], false, TreeViewAction.ByMouse));
            Assert.False(((Viewport*)m_viewport)->IsLevelDisplayed("Doors"));
        }

        [Fact]
        public void Named_view_panel_lists_the_files_named_views_and_applies_the_one_selected()
        {
            NamedViewPanel panel = SubPanel<NamedViewPanel>();
            TreeView tree = panel.Controls.OfType<TreeView>().Single();
            Assert.Equal(new[] { "DefaultView", "North", "Section" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));

            panel.AfterSelect(tree, new TreeViewEventArgs(tree.Nodes[1], TreeViewAction.ByMouse));
            Assert.True(m_north == m_viewport->GetViewInfo());
            Assert.True(m_north.IsViewOpen());
        }

        [Fact]
        public void View_monitor_hands_a_level_hidden_elsewhere_to_the_model_panel_until_it_leaves()
        {
            ModelPanel panel = SubPanel<ModelPanel>();
            TreeNode root = panel.Controls.OfType<TreeView>().Single().Nodes[0];
            root.Expand();
            Viewport* viewport = (Viewport*)m_viewport;

            NativeDgnViewMonitor.Get().AddListener(panel);
            viewport->SetLevelDisplay("Walls", false);
            Assert.False(root.Nodes[0].Checked);

            NativeDgnViewMonitor.Get().RemoveListener(panel);
            viewport->SetLevelDisplay("Walls", true);
            Assert.False(root.Nodes[0].Checked);
        }

        [Fact]
        public void View_explorer_opens_a_form_of_the_views_root_model_holding_its_panels()
        {
            new DgnDisplayUIInterop().OpenViewExplorer(*m_viewport);
            ModelForm form = Application.OpenForms.OfType<ModelForm>().Single();
            try
            {
                Assert.Equal("Design", form.Text);
                DgnViewExplorePanel panel = form.Controls.OfType<DgnViewExplorePanel>().Single();
                TabControl tabs = (TabControl)panel.Controls[0];
                Assert.Equal(2, tabs.TabPages.Count);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void Adding_a_view_group_with_no_active_view_puts_its_first_view_into_the_viewport()
        {
            DgnFile* file = DgnFile.Create("site.dgn");
            DgnModel* design = file->CreateNewModel("Design");
            IndexedViewport* viewport = IndexedViewport.Create(ViewInfo.Create(design));
            ViewGroup group = ViewGroup.Create(design);

            ViewCommandHandler.AddView(*file, group, *viewport, true);

            Assert.True(group.GetViewInfo(0) == viewport->GetViewInfo());
            Assert.True(group.GetViewInfo(0).IsViewOpen());
        }
    }
}
