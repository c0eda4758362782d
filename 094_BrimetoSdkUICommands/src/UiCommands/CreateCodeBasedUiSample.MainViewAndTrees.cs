/*
 * Builds a sample user interface in code through ICommandControlsService. CreateMainView places
 * four child views in a horizontal, centred uniform grid, and each child is a button bound to a
 * ReactiveCommand. CreateTreeItem builds snap-in tree items recursively: a container's members
 * become child items, and the children of any other snap-in are its project siblings.
 * CreateGridView places labels and text boxes in a grid from definition and cell tuples.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Windows.Input;
using ReactiveUI;
using Brimeto.Vce.Interfaces.Project;

namespace Brimeto.Sdk.UI.Commands.UiCommands
{
    public partial class CreateCodeBasedUiSample : IUiCommand
    {
        IUIElementAdapter CreateMainView(ICommandControlsService service)
        {
            // The child factories are passed as method groups, not called here; each matches
            // Func<ICommandControlsService, IUIElementAdapter>, the same type CreateGridView casts
            // its cell lambdas to.
            return service.CreateUniformGrid(1,
                CuiFlowDirection.CuiFlowDirectionHorizontal,
                CuiHorizontalAlignment.CuiHorizontalAlignmentCenter,
                CreateButtonsView,
                CreateComboView,
                CreateTreeView,
                CreateSnapInTreeView);
        }

        IUIElementAdapter CreateButtonsView(ICommandControlsService service)
        {
            var textBox = default(ITextBoxAdapter);
            // The lambda captures the local variable, so it writes Text on whatever textBox refers
            // to when the command runs, not when the button is built.
            return service.CreateButton("Simple", ReactiveCommand.Create(
                () => textBox.Text = "this is simple button"));
        }

        IUIElementAdapter CreateComboView(ICommandControlsService service)
        {
            var comboBox = default(IComboBoxAdapter);
            var tasks = new string[] { "Task 1", "Task 2", "Task 3" };
            // Last() gives "Task 3", which becomes the combo box's selection when the command
            // runs.
            return service.CreateButton("My comboBox", ReactiveCommand.Create(
                () => comboBox.Selected = tasks.Last()));
        }

        IUIElementAdapter CreateTreeView(ICommandControlsService service)
        {
            var treeViewAdapter = default(ITreeViewAdapter);
            // Three branches, each holding three leaves, under a single root.
            var root = new Root
            {
                name = "root",
                branches = new Branch[]
                {
                    new Branch { name = "branch 1", leaves = new Leaf[]
                    {
                        new Leaf { name = "leaf 1" },
                        new Leaf { name = "leaf 2" },
                        new Leaf { name = "leaf 3" }
                    } },
                    new Branch { name = "branch 2", leaves = new Leaf[]
                    {
                        new Leaf { name = "leaf 1" },
                        new Leaf { name = "leaf 2" },
                        new Leaf { name = "leaf 3" }
                    } },
                    new Branch { name = "branch 3", leaves = new Leaf[]
                    {
                        new Leaf { name = "leaf 1" },
                        new Leaf { name = "leaf 2" },
                        new Leaf { name = "leaf 3" }
                    } }
                }
            };

            // The command returns the captured adapter variable as its result value each time it
            // runs.
            return service.CreateButton("TreeView", 
                ReactiveCommand.Create(() => treeViewAdapter));
        }

        ITreeViewItem<Vce.Interfaces.SnapIn.ISnapIn> CreateTreeItem(ICommandControlsService service,
            Vce.Interfaces.SnapIn.ISnapIn snapIn)
        {
            // A snap-in that manages members is shown as a container whose children are its own
            // members.
            var members = snapIn as Vce.Interfaces.SnapIn.IMemberManagement;
            if (members != null)
            {
                // Members are grouped by runtime type and ordered by type name, keeping only the
                // first of each group. Members of types B, A, A give two children: the first A,
                // then the B. The child factory is CreateTreeItem itself, so the tree recurses
                // into nested containers.
                return service.CreateTreeViewItem(snapIn, 
                    RootCreateElement, members.OfType<Vce.Interfaces.SnapIn.ISnapIn>()
                                              .GroupBy(x => x.GetType())
                                              .OrderBy(x => x.Key.Name)
                                              .Select(g => g.First()).ToArray(), 
                                              this.CreateTreeItem);
            }
            // The direct cast throws InvalidCastException if a snap-in is neither
            // IMemberManagement nor IProjectEntity.
            var project = ((Vce.Interfaces.SnapIn.IProjectEntity)snapIn).GetSite() as Vce.Interfaces.SnapIn.IMemberManagement;
            // Children are the other snap-ins of the same site, with the snap-in itself filtered
            // out.
            var entities1 = project.OfType<Vce.Interfaces.SnapIn.ISnapIn>()
                                   .Where(x => x != snapIn)
                                   .ToArray();
            // Sibling items are built with CreatePreview and are given no child factory.
            return service.CreateTreeViewItem(snapIn, CreateSnapInElement,
                entities1, (service1, snapin) => service1.CreateTreeViewItem(snapin, CreatePreview));
        }

        IUIElementAdapter CreateSnapInTreeView(ICommandControlsService service)
        {
            var treeViewAdapter = default(ITreeViewAdapter);
            var project = this.uv.InputSettings.AssumedProject;
            return service.CreateButton("SnapIn", ReactiveCommand.Create(() => treeViewAdapter));
        }

        IUIElementAdapter CreateGridView(ICommandControlsService service)
        {
            // The first two tuple arrays hold the definitions, and each cell tuple gives two
            // indices and a factory. The cells fill every index pair from 0 to 1, with labels at
            // first index 0 and text boxes at first index 1.
            return service.CreateGrid(new[] 
            {
                (0, CuiGridDistanceUnit.CuiGridDistanceUnitAuto),
                (1, CuiGridDistanceUnit.CuiGridDistanceUnitStar)
            },
            new[]
            {
                (0, CuiGridDistanceUnit.CuiGridDistanceUnitAuto),
                (0, CuiGridDistanceUnit.CuiGridDistanceUnitAuto)
            },
            new[]
            {
                (0, 0, (Func<ICommandControlsService, IUIElementAdapter>)((s) => s.CreateLabel("Label 1"))),
                (0, 1, (Func<ICommandControlsService, IUIElementAdapter>)((s) => s.CreateTextBox())),
                (1, 0, (Func<ICommandControlsService, IUIElementAdapter>)((s) => s.CreateLabel("Label 2"))),
                (1, 1, (Func<ICommandControlsService, IUIElementAdapter>)((s) => s.CreateTextBox()))
            });
        }
    }
}
