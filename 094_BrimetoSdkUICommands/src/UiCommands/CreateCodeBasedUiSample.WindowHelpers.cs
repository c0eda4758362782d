/*
 * Nested helper classes build sample windows and text blocks through the command host. Each
 * ShowWindow hands CreateAndShowInputWindowWithGroupbox a content-builder callback and an accept
 * callback. The builders keep the control or tree adapter they create in a field, so the accept
 * logic or later code can reach it. OnWindowAccepted reads the comboBox field that only
 * LabeledCombobox assigns, so it depends on the builder having run first. The remaining classes
 * turn a snap-in's type name, serial number or entity count into text blocks.
 */
using System;

using Brimeto.Sdk.UI.Commands.Common;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Commands.UiCommands
{
    public partial class CreateCodeBasedUiSample : IUiCommand
    {
        private sealed partial class ee
        {
            /// <summary>
            /// Opens the combobox window, passing LabeledCombobox as the content builder and
            /// OnWindowAccepted as the accept handler; the numeric and boolean arguments are passed
            /// through unchanged.
            /// </summary>
            internal void ShowWindow()
            {
                string title = "Create window with labeled combobox";
                aau.uv.CommandHost.CreateAndShowInputWindowWithGroupbox(aau, 24, 22, 
                    title, LabeledCombobox, OnWindowAccepted, true);
            }

            /// <summary>
            /// Wraps a combobox under a "Tasks" label. The creation callback saves the combobox
            /// into the comboBox field and adds every entry of tasks in array order, so three tasks
            /// give three items, and duplicate entries appear as separate items.
            /// </summary>
            internal IUIElementAdapter LabeledCombobox(ICommandControlsService service)
                => service.CreateLabeledControl("Tasks", controls => controls.CreateComboBox(combobox =>
                   {
                       comboBox = combobox;
                       for (var index = 0; index < tasks.Length; index++)
                       {
                           var item = tasks[index];
                           combobox.Items.Add(item);
                       }
                   }));

            /// <summary>
            /// Validates on accept: with no selection it sets an error on the combobox and returns
            /// false; otherwise it shows the selected value in an information message and returns
            /// true.
            /// </summary>
            internal bool OnWindowAccepted()
            {
                if (comboBox.SelectedItem == null)
                {
                    comboBox.SetError("Combobox can't be empty");
                    return false;
                }
                aau.uv.MessageBoxService.ShowInformation($"The selected value is: '{comboBox.SelectedItem}'");
                return true;
            }
        }

        private sealed class ef
        {
            /// <summary>
            /// owner supplies the command host, root is the data the tree displays, and
            /// treeViewAdapter stays null until CreateTree's adapter callback runs.
            /// </summary>
            public CreateCodeBasedUiSample owner;
            public CreateCodeBasedUiSample.dv root;
            public ITreeViewAdapter<CreateCodeBasedUiSample.dv, CreateCodeBasedUiSample.dw> treeViewAdapter;

            internal void ShowWindow()
            {
                string title = "Create window with tree";
                owner.uv.CommandHost.CreateAndShowInputWindowWithGroupbox(owner, 24, 22, 
                    title, 
                    CreateTree,
                    ea.vu.yi,
                    true);
            }

            /// <summary>
            /// Builds a three-level tree whose nodes show the names of root, then each of
            /// root.branches, then each branch's leaves.
            /// </summary>
            internal IUIElementAdapter CreateTree(ICommandControlsService service)
                => service.CreateTreeView(root,
                            controls => controls.CreateTextBlock(root.name),
                            r => r.branches,
                            (branchService, branch) =>
                                branchService.CreateTreeViewItem(branch,
                                                        _ => _.CreateTextBlock(branch.name),
                                                        branch.leaves,
                                                        (leafService, leaf) =>
                                                                        leafService.CreateTreeViewItem(leaf,
                                                                                                 _ =>
                                                                                                     _.CreateTextBlock(leaf.
                                                                                                         name))),
                            adapter =>
                                {
                                    // The adapter is kept for later use and expanded at once, so
                                    // all three levels are visible when the window opens.
                                    treeViewAdapter = adapter;
                                    treeViewAdapter.ExpandAll();
                                });
        }

        private sealed class ei
        {
            public Brimeto.Vce.Interfaces.SnapIn.ISnapIn snapIn;

            public Brimeto.Vce.Interfaces.SnapIn.ISnapIn[] entities;

            /// <summary>
            /// Shows the runtime type name, so a snap-in of class Foo yields "SnapIn: Foo".
            /// </summary>
            internal IUIElementAdapter CreateSnapInText(ICommandControlsService service)
                => service.CreateTextBlock("SnapIn: " + snapIn.GetType().Name);

            /// <summary>
            /// Compares exact runtime types, so an instance of a derived class does not match; a
            /// null argument throws on GetType.
            /// </summary>
            internal bool IsSameSnapInType(Brimeto.Vce.Interfaces.SnapIn.ISnapIn other)
                => other.GetType() == snapIn.GetType();

            /// <summary>
            /// The count is the length of the entities array, not a count of distinct entities.
            /// </summary>
            internal IUIElementAdapter CreateEntitiesText(ICommandControlsService service)
                => service.CreateTextBlock($"{snapIn.GetType().Name} only showing Entitylists of {entities.Length} accumulative Entities");
        }

        private sealed class ej
        {
            public Brimeto.Vce.Interfaces.SnapIn.ISnapIn snapin;

            internal IUIElementAdapter CreateSerialNumberText(ICommandControlsService service)
            {
                // Falls back to an empty name when the snap-in does not implement IName or its
                // Name is null.
                string name = (snapin as Brimeto.Vce.Interfaces.SnapIn.IName)?.Name ?? "";
                return service.CreateTextBlock(string.Format("", snapin.SerialNumber, name));
            }
        }

        private sealed partial class ek
        {
            public CreateCodeBasedUiSample abs;
            /// <summary>
            /// Typed with projects as tree roots and snap-ins as items.
            /// </summary>
            public ITreeViewAdapter<Brimeto.Vce.Interfaces.Client.IProject, Brimeto.Vce.Interfaces.SnapIn.ISnapIn> treeViewAdapter;
            public Brimeto.Vce.Interfaces.Client.IProject project;
            public Action abt;
            public Func<ICommandControlsService, IUIElementAdapter> abu;
            public Action abv;
            public Func<ICommandControlsService, IUIElementAdapter> abw;
            public Func<Brimeto.Vce.Interfaces.Client.IProject> abx;
            public Func<ICommandControlsService, IUIElementAdapter> aby;
            public Func<ICommandControlsService, IUIElementAdapter> abz;
            public Func<ICommandControlsService, IUIElementAdapter> aca;
            public Action<ITreeViewItem[]> acb;
            public Action<ITreeViewAdapter<Brimeto.Vce.Interfaces.Client.IProject, Brimeto.Vce.Interfaces.SnapIn.ISnapIn>> acc;
            public Func<ICommandControlsService, IUIElementAdapter> acd;
            public Func<ICommandControlsService, IUIElementAdapter> ace;

            /// <summary>
            /// Shows the entity-management window titled from Resources.ManageEntities; it passes
            /// acg and ea.vu.ys as its callbacks and false as its flag, where the other windows
            /// pass true.
            /// </summary>
            internal void ShowWindow()
            {
                abs.uv.CommandHost.CreateAndShowInputWindowWithGroupbox(abs, 17, 25, 
                    Resources.ManageEntities, acg, ea.vu.ys, false);
            }
        }
    }
}
