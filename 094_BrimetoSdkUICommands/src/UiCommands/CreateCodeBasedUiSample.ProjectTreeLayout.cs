/*
 * Builds a docked page for a UI command, with a top row of three buttons and a tree view filling
 * the rest. The tree view has the project as its root and shows one snap-in for each snap-in type,
 * ordered by type name. The buttons and the selection handler share a captured adapter variable,
 * which the tree view's creation callback assigns. Selecting snap-ins replaces the global
 * selection with their serial numbers. Two configurators bind a text box to a field of a
 * SampleData instance: they show its current value and write each edit back to it.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using ReactiveUI;
using Brimeto.Sdk.Interfaces.Client;
using Brimeto.Sdk.UI.Commands;
using Brimeto.Sdk.UiControls;
using Brimeto.UiMap;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

#region documentation UI code based
namespace Brimeto.Sdk.UI.Commands.UiCommands
{
    /// <summary>
    /// An UiCommand with all User Interface parts in code.
    /// </summary>
    [UiCommand]
    [Guid("AA69357D-FD49-42DC-B73E-BF199711C43A")]
    public partial class CreateCodeBasedUiSample : IUiCommand, IUiCommandBase, IBaseCommand, IExecuteCommand, System.Windows.Input.ICommand, Brimeto.Vce.License.ILicense, ILicensedCommand
    {
        #region documentation UI commands  control-based dialog pageGetCommandControl
        /// <summary>Specify GUI elements as controls.</summary>
        /// <param name="project">The project shown in the tree view.</param>
        /// <returns>A function that creates the docked layout of the page.</returns>
        private Func<ICommandControlsService, IUIElementAdapter> CreateProjectTreeLayout(IProject project)
        {
            // Stays null until the tree view callback runs; the button commands read it only when
            // clicked, not when the layout is built.
            ITreeViewAdapter<IProject, ISnapIn> treeViewAdapter = null;

            // Set Dialog CommandControl which represents a visual element (UI-element) in a docked page.
            return ccs => ccs.CreateDockLayout(true,

                    #region documentation Set DockLayout
                    (CuiDock.Top, grid =>
                        grid.CreateUniformGrid(3, CuiFlowDirection.LeftToRight,
                            CuiHorizontalAlignment.Center,
                            expand => expand.CreateButton("Expand All", ReactiveCommand.Create(() =>
                            {
                                // Expand Nodes
                                treeViewAdapter.ExpandAll();
                            })),
                            collapse => collapse.CreateButton("Collapse All", ReactiveCommand.Create(() =>
                            {
                                // Collapse Nodes
                                treeViewAdapter.CollapseAll();
                            })),
                            reset => reset.CreateButton("Set TreeView", ReactiveCommand.Create(() =>
                                // Set only the current project in the tree view
                                treeViewAdapter.RootItem = project))
                        )
                    ),
                    #endregion
                    (CuiDock.Fill, tree =>
                        tree.CreateTreeView<IProject, ISnapIn>(project,
                                   header => header.CreateTextBlock(project.PathLastOpen),
                                   p => p.OfType<ISnapIn>()
                                        .GroupBy(x => x.GetType())
                                        .OrderBy(x => x.Key.Name)
                                        .Select(g => g.First())
                                        .ToArray(),
                                   CreateSnapInItem,
                                   tv =>
                                   {
                                       // Stores the created adapter so the three button commands
                                       // can reach it.
                                       treeViewAdapter = tv;

                                       // Shows the tree fully expanded when it first appears.
                                       treeViewAdapter.ExpandAll();

                                       // Each selection change replaces the whole global
                                       // selection; it does not add to it.
                                       treeViewAdapter.OnSelectedItemsChanged += items =>
                                       {
                                           // Keeps only items that wrap a snap-in, so selecting
                                           // the project root plus two snap-ins yields two
                                           // entries.
                                           var selectedSnapIn = items.OfType<ITreeViewItem<ISnapIn>>().ToArray();

                                           // Serial numbers keep the order of the selected items.
                                           var uniques = selectedSnapIn.Select(x => x.Object.SerialNumber).ToArray();
                                           uiMap.GlobalSelection.SetSelection(uniques);
                                       };
                                   }
                        )
                    )
            );
        }

        #endregion

        #region documentation UI code based text boxes
        // Shows the name and writes every change back to the data.
        private static Action<ITextBoxAdapter> ConfigureNameTextBox(SampleData data)
        {
            // Returns a closure that captures data, so every edit in this text box updates that
            // same SampleData instance.
            return textBox =>
            {
                // The change handler is attached after this, so setting the initial text does not
                // reach it.
                textBox.Text = data.Name;
                // Copies the full current text into data.Name on every change.
                textBox.OnTextChangedAction += () => data.Name = textBox.Text;
                ((IHaveMarginConfig)textBox).MarginConfig = CuiMarginConfig.Zero;
            };
        }

        // Shows the department, writes every change back to the data and handles the tab key.
        private Action<ITextBoxAdapter> ConfigureDepartmentTextBox(SampleData data)
        {
            // Not static, because the tab handler calls an instance method.
            return textBox =>
            {
                // Initial text is set before the handler is attached, as for the name box.
                textBox.Text = data.Department;
                textBox.OnTextChangedAction += () => data.Department = textBox.Text;
                ((IHaveMarginConfig)textBox).MarginConfig = CuiMarginConfig.Zero;
                // Pressing Tab passes the same SampleData instance to the command's own handler.
                textBox.OnTabKeyDownAction += () => OnDepartmentTabKeyDown(data);
            };
        }
        #endregion
    }
}
#endregion
