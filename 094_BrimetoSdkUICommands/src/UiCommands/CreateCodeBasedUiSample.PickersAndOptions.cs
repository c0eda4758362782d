namespace Brimeto.Sdk.UI.Commands.UiCommands
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using DynamicData;
    using Microsoft.Extensions.Logging;
    using ReactiveUI;
    using Brimeto.Sdk.Alignment;
    using Brimeto.Sdk.Construction;
    using Brimeto.Sdk.Coordinates;
    using Brimeto.Sdk.Core;
    using Brimeto.Sdk.Data;
    using Brimeto.Sdk.Features;
    using Brimeto.Sdk.Geometry;
    using Brimeto.Sdk.Results;
    using Brimeto.Sdk.UserInterfaces;
    using Brimeto.Vce.Graphics;
    using Brimeto.Vce.Interfaces.Client;

    /// <summary>
    /// This command demonstrates the creation of UI's using code.
    /// </summary>
    public partial class CreateCodeBasedUiSample : IUiCommand
    {
        private void InitializeSwitchButton(IToggleButtonAdapter adapter)
        {
            adapter.OnCheckedAction += () => { Microsoft.Extensions.Logging.LoggerExtensions.LogInformation((ILogger)uw, "The switch button is checked", Array.Empty<object>()); };
            adapter.OnUnCheckedAction += () => { Microsoft.Extensions.Logging.LoggerExtensions.LogInformation((ILogger)uw, "The switch button is unchecked", Array.Empty<object>()); };
            adapter.IsChecked = false;
        }

        private IUIElementAdapter CreateCheckBox(ICommandControlsService s1) => s1.CreateCheckBox("Is Check Box Checked", this.InitializeCheckBox);

        private void InitializeCheckBox(ICheckBoxAdapter adapter)
        {
            adapter.OnIsCheckedChangedAction = () =>
            {
                Microsoft.Extensions.Logging.LoggerExtensions.LogInformation((ILogger)uw, "Checking checkbox status obtained as: " + adapter.IsChecked, Array.Empty<object>());
            };
        }

        /// <summary>
        /// Button in a groupbox that is a subview of the window demonstrating the creation of custom UI. Gets activated  when a user views the group.
        /// </summary>
        /// <param name="s1">Controls that will be displayed in the current view.</param>
        /// <returns>Returns a UI control that will be displayed in the sub-view.</returns>
        private IUIElementAdapter CreateFilePicker(ICommandControlsService s1)
        {
            return UserInterfacesExtensions.CreateFilePicker(s1, "Open CSV file", new (string ext, string desc)[] { ("*.csv", "CSV Files"), ("*.txt", "Text files") }, allowMultiSelect: false, (IFilePickerAdapter adapter) =>
            {
                adapter.DialogType = enumFileDialogType.eFileOpen;
            });
        }

        /// <summary>
        /// Button in a groupbox that is a subview of the window demonstrating the creation of custom UI. Gets activated when a user views the group.
        /// </summary>
        /// <param name="s1">Controls that will be displayed in the current view.</param>
        /// <returns>Returns a UI control that will be displayed in the sub-view.</returns>
        private IUIElementAdapter CreateSaveFilePicker(ICommandControlsService s1)
        {
            return UserInterfacesExtensions.CreateFilePicker(s1, "Save CSV file", new (string ext, string desc)[] { ("*.csv", "CSV Files"), ("*.txt", "Text files") }, allowMultiSelect: true, (IFilePickerAdapter adapter) =>
            {
                adapter.DialogType = enumFileDialogType.eFileSave;
            });
        }

        /// <summary>
        /// Control that can be shown or hidden depending on a condition.
        /// </summary>
        /// <param name="controlsService">Contol management object.</param>
        /// <returns>The synchronization UI control.</returns>
        private IUIElementAdapter CreateAdditonalOption(ICommandControlsService controlsService)
        {
            return controlsService.CreateTextBlock("Show more options");
        }

        /// <summary>
        /// Control that can be shown using a button without switching groupboxes. Initially not visible.
        /// </summary>
        /// <param name="controlsService">Contol management object.</param>
        /// <returns>The synchronization UI control.</returns>
        private IUIElementAdapter CreateMoreOption(ICommandControlsService controlsService)
        {
            return controlsService.CreateTextBlock("Click (Show More Option) button to show additional option");
        }

        /// <summary>
        /// Initializes the controls that will be displayed in the data grid view.
        /// </summary>
        /// <param name="adapter">The adapter to present this data grid</param>
        private void InitializeDataGridView(IDataGridViewAdapter<MyDataGridRow> adapter) => adapter.ShowRowSelection = true;

        /// <summary>
        /// Creates the buttons shown at the bottom of the view.
        /// </summary>
        /// <param name="a">Contol management object.</param>
        /// <param name="commandView">The view that the cancel button closes.</param>
        /// <returns>The buttons to display.</returns>
        private IButtonAdapter[] ButtonItems(ICommandControlsService a, ICommandView commandView)
        {
            return new IButtonAdapter[] { UserInterfacesExtensions.CreateCancelButton(a, "Cancel this command", command: ReactiveCommand.Create(() =>
            {
                commandView.Close();
            })), UserInterfacesExtensions.CreateDefaultButton(a, "Show Hello World Message", command: ReactiveCommand.Create(() =>
            {
                Microsoft.Extensions.Logging.LoggerExtensions.LogInformation((ILogger)this.uw, "You just clicked Show Hello World Message", Array.Empty<object>());
                return this.uv.MessageBoxService.Show("Hello World!", default(Guid));
            })), UserInterfacesExtensions.CreateButton(a, "Show Task Selected", command: ReactiveCommand.Create<string>(() =>
            {
                this.vi.Text = this.vi.Text + " | " + "Task Selected";
                return this.vi.Text;
            })) };
        }

        /// <summary>
        /// Expands the group once the view has been loaded.
        /// </summary>
        /// <param name="view">The view being loaded.</param>
        private void ExpandOnLoad(ICommandView view)
        {
            view.OnLoadAction += () => { this.vc.IsExpanded = true; };
        }

        /// <summary>
        /// Reads the selected CSV file and shows its values as a series in the chart.
        /// The header row holds the series name in its second column.
        /// </summary>
        /// <param name="filePicker">The file picker holding the selected file.</param>
        private void LoadCsvIntoChart(IFilePickerAdapter filePicker)
        {
            string[] lines = File.ReadAllLines(filePicker.SelectedFiles.FirstOrDefault());
            string[][] rows = lines.Select(l => l.Split(new[] { CultureInfo.CurrentCulture.TextInfo.ListSeparator[0] })).ToArray();
            string seriesName = rows[0][1];
            (double, double)[] points = rows.Skip(1).Select(d => (double.Parse(d[0]), double.Parse(d[1]))).ToArray();

            this.vq.ChartTitle = this.vq.ChartTitle + " - " + seriesName;
            this.vq.AxesTitle = "X / Y";
            this.vq.AddChartSeries(seriesName, points);
        }

        /// <summary>
        /// Shows an input window with a text box whose value is checked before the window is accepted.
        /// </summary>
        private void ShowTextInputWindow()
        {
            ITextBoxAdapterWithStatusMessage textBox = null;
            IUiCommandHost commandHost = this.uv.CommandHost;
            int width = 24;
            int height = 22;
            string title = "Input Window";

            CommandHostExtensions.CreateAndShowInputWindowWithGroupbox(
                commandHost,
                this,
                width,
                height,
                title,
                a => UserInterfacesExtensions.CreateLabeledControl(a, "Value", dl => UserInterfacesExtensions.CreateTextBoxWithStatusMessage(dl, dj => { textBox = dj; })),
                () =>
                {
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        textBox.StatusMessage = "A value is required";
                        return false;
                    }

                    textBox.StatusMessage = string.Empty;
                    this.uv.MessageBoxService.ShowInformation("You entered: " + textBox?.Text, default(Guid));
                    return true;
                },
                true);
        }

        /// <summary>
        /// An internal class used to demonstrate the creation of a combobox with checkboxes.
        /// </summary>
        private class ExampleCheckboxCombobox
        {
            /// <summary>
            /// Gets or sets the name in the item.
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// Gets or sets the branches in this item
            /// </summary>
            public Branch[] branches { get; set; }
        }

        /// <summary>
        /// An internal class used to demonstrate the creation of a combobox with checkboxes.
        /// </summary>
        private class Branch
        {
            /// <summary>
            /// Gets or sets the name in the item.
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// Gets or sets leaves in this item
            /// </summary>
            public Leaf[] leaves { get; set; }
        }

        /// <summary>
        /// An internal class used to demonstrate the creation of a combobox with checkboxes.
        /// </summary>
        private class Leaf
        {
            /// <summary>
            /// Gets or sets the name in the item.
            /// </summary>
            public string name { get; set; }
        }

        /// <summary>
        /// An internal class used to demonstrate the creation of a datagrid view.
        /// </summary>
        private class MyDataGridRow
        {
            /// <summary>
            /// Gets or sets the name in the row.
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Gets or sets the department in the row.
            /// </summary>
            public string Department { get; set; }
        }

        /// <summary>
        /// An internal class used to demonstrate the creation of a custom color combobox item.
        /// </summary>
        private class CustomColomComboboxItem : ICustomColorItem
        {
            /// <summary>
            /// Gets the color of this item.
            /// </summary>
            public System.Drawing.Color Color => System.Drawing.Color.Red;

            /// <summary>
            /// Gets the name of this item.
            /// </summary>
            public string Name => "Red";

            /// <summary>
            /// Compare two color items.
            /// </summary>
            /// <param name="color">The color to compare</param>
            /// <returns>Returns if the colors are the same.</returns>
            public bool Equals(System.Drawing.Color color) => this.Color.Equals(color);
        }
    }
}
