/*
 * A WPF window that holds an AssignMonitoringProjectForImporterViewModel in a dependency property
 * and exposes it to ReactiveUI through IViewFor. On Loaded it calls HideMinimizeButton and uses
 * the view model as its DataContext, so the view model must be set before the window loads.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Autofac;
using ReactiveUI;
using Brimeto.Vce.Monitoring.ViewModel;
using Brimeto.Vce.UI.Controls.Extensions;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MonitoringCommands.Views
{
    /// <summary>
    /// Interaction logic for AssignMonitoringProjectForEpochImporter.xaml
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public partial class AssignMonitoringProjectForEpochImporter : Window, IViewFor<AssignMonitoringProjectForImporterViewModel>
    {
        #region ViewModel

        /// <summary>
        /// Registered under the name "ViewModel" with a default of null.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register
                ("ViewModel", typeof(AssignMonitoringProjectForImporterViewModel), typeof(AssignMonitoringProjectForEpochImporter), new PropertyMetadata(null));

        public AssignMonitoringProjectForImporterViewModel ViewModel
        {
            get { return (AssignMonitoringProjectForImporterViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // A null value passes the cast, but an object of any other type throws
            // InvalidCastException.
            set { ViewModel = (AssignMonitoringProjectForImporterViewModel)value; }
        }

        #endregion

        public AssignMonitoringProjectForEpochImporter()
        {
            InitializeComponent();

            this.WhenActivated(disposable => { });

            Loaded += (sender, args) =>
            {
                this.HideMinimizeButton();
                // DataContext is copied only once here, so a ViewModel assigned after Loaded does
                // not reach the bindings.
                DataContext = ViewModel;
            };
        }
    }
}
