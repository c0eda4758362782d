namespace Brimeto.Sdk.UI
{
    using System;
    using System.Reactive.Linq;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Interfaces;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.Core;
    using Brimeto.Vce.Interfaces.FeatureCoding;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.Interfaces.Transactions;
    using System.Linq;
    using System.Collections.Generic;

    /// <summary>
    /// Provides visibility control for feature code attribute labels, allowing users to enable/disable/query labels and list the active labels against both individual selected items and an entire combobox selection.
    /// </summary>
    public class FeatureCodeAttributeLabelVisibilityController
    {
        private IComboboxChecklistControl<FeatureCodeAttributeListItem> updateComboBoxObservable;
        private bool isProcessingData;
        private System.Reactive.Subjects.Subject<string> selectionChangedSUbSubject4;
        private FeatureCodeAttributeLabelData featureCodeAttributeLabelData;
        private IClientSupport clientSupport;

        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureCodeAttributeLabelVisibilityController"/> class.
        /// </summary>
        /// <param name="clientSupport">an instance of the ClientSupport type</param>
        /// <param name="combobox">A combobox that is used to display the checklist of feature code attributes and control the state of all the active labels</param>
        /// <param name="loadedAndUnloaded">The event handlers that fire on those events</param>
        public FeatureCodeAttributeLabelVisibilityController(
IClientSupport clientSupport,
            IComboBoxAdapter combobox,
IHandleLoadedAndUnloaded loadedAndUnloaded)
        {
            this.clientSupport = clientSupport;
            // Build the observable that starts combobox queries
            var ihavessObservable = clientSupport.ModelEvents.EntityModifiedObservable
.Select(args =>
                {
                    var project = ((IProjectInternals)((ProjectEventArgs)args).Project);
                    return project.Concordance.Lookup(args.EntitySerialNumber);
                })
                .OfType<ISnapIn>()
.Select(ent => "" + ent.ToString());

            var selectionChanged = clientSupport.GlobalSelection
.SelectionEditedObservable.Select(_ => "");

            var obs = new System.Func<System.IObservable<System.Collections.Generic.IEnumerable<System.ValueTuple<FeatureCodeAttributeListItem, bool?>>>>(
                () =>
                {
                    var observable = Observable.Merge(
this.selectionChangedSUbSubject4,
                            Observable.Return(string.Empty),
ihavessObservable,
selectionChanged);

                    return observable.Select(a => this.GetIsCheckedStateForEachFeatureCodeAttribute());
                }
                );

            loadedAndUnloaded.LoadedAction += () =>
            {
                this.selectionChangedSUbSubject4 = new System.Reactive.Subjects.Subject<string>();
clientSupport.UiEvents.BeforeDataProcessing += this.ClientSupportBeforeDataProcessing;
                clientSupport.UiEvents.AfterDataProcessing += this.UpdateIfObservableReady;
            };

            this.updateComboBoxObservable = new Brimeto.Sdk.UI.ComboBoxChecklistController<FeatureCodeAttributeListItem>(
                combobox,
obs,
new System.Func<string>(this.GetText),
 loadedAndUnloaded,
                selection => selection.Name);
            this.updateComboBoxObservable.ItemsAndIsCheckedStateObservable.Subscribe(a =>
               {
                   using (ITransactMethodCall transaction = clientSupport.InputSettings.AssumedProject.TransactionManager.StartTransaction())
                   {
var isEnabledStateToSet = FeatureCodeAttributeLabelVisibilityController.GetFeatureCodeAttributeSupportedPointLabels(this.clientSupport);
                       var allAttributes = a.Select(i => i.Item1.SerialNumber).ToList();

                       var disabled = a.Where(i => i.Item2 == false).Select(i => i.Item1.SerialNumber).ToList();
                       var indeterminate = a.Where(i => !i.Item2.HasValue).Select(i => i.Item1.SerialNumber).ToList();

                       clientSupport.InputSettings.AssumedProject.TransactionManager.AddBeginMark(CommandGranularity.Command, "Set Feature Code Attribute Label To Visible");

                       foreach (var item in isEnabledStateToSet)
                       {
var ignoredAttributes = item.IgnoredFeatureCodeAttributes.ToList();
                           var newIgnoredAttributes = ignoredAttributes.Where(attribute => !allAttributes.Contains(attribute)).ToList();
                           newIgnoredAttributes.AddRange(disabled);
                           foreach (var indeterminateAttribute in indeterminate) if (ignoredAttributes.Contains(indeterminateAttribute)) newIgnoredAttributes.Add(indeterminateAttribute);
                           item.IgnoredFeatureCodeAttributes = newIgnoredAttributes.ToArray();
                       }

                       transaction.Commit();
                       clientSupport.InputSettings.AssumedProject.TransactionManager.AddEndMark(CommandGranularity.Command);
                   }
               });
            loadedAndUnloaded.UnloadedAction += () =>
               {
this.selectionChangedSUbSubject4.Dispose();
                   this.selectionChangedSUbSubject4 = null;
                   clientSupport.UiEvents.BeforeDataProcessing -= this.ClientSupportBeforeDataProcessing;
                   clientSupport.UiEvents.AfterDataProcessing -= this.UpdateIfObservableReady;
               };
        }

        /// <summary>
        /// Returns the features codes that have labels we wish to control
        /// </summary>
        /// <param name="clientSupport">an instance of the ClientSupport type</param>
        /// <returns>The features codes that have labels we wish to control</returns>
        private static List<IFeatureCodeAttributeSupportedPointLabel> GetFeatureCodeAttributeSupportedPointLabels(IClientSupport clientSupport)
        {
            IEnumerable<object> selection = clientSupport.GlobalSelection.SelectedMembers;
            return selection.OfType<IFeatureCodeAttributeSupportedPointLabel>().ToList();
        }

        /// <summary>
        /// Called after the model has been updated and is ready to be analyzed
        /// </summary>
        /// <param name="sender">The sender of the message. Unused</param>
        /// <param name="e">Message arguments. Unused.</param>
        private void UpdateIfObservableReady(object sender, UIEventArgs e)
        {
            this.isProcessingData = false;
            if (this.selectionChangedSUbSubject4 != null)
            {
this.selectionChangedSUbSubject4.OnNext(string.Empty);
            }
        }

        /// <summary>
        /// Called before the model is updated
        /// </summary>
        /// <param name="sender">The sender of the message. Unused</param>
        /// <param name="e">Message arguments. Unused.</param>
        private void ClientSupportBeforeDataProcessing(object sender, UIEventArgs e)
        {
            this.isProcessingData = true;
        }

        /// <summary>
        /// Sets the data for this snap-in. 
        /// </summary>
        /// <remarks>
        /// It will call <see cref="FeatureCodeAttributeLabelVisibilityController.GetText"/>
        /// when asked by the combobox text block and combobox drop down list.
        /// </remarks>.
        /// <param name="featureCodeAttributeLabelData">an instance of the FeatureCodeAttributeLabelData type which will be used to populate the label</param>
        public void SetData(FeatureCodeAttributeLabelData featureCodeAttributeLabelData)
        {
            this.featureCodeAttributeLabelData = featureCodeAttributeLabelData;
        }

        /// <summary>
        /// Returns the text to be shown to the user in the 
        /// combobox text field.
        /// </summary>
        /// <returns>
        /// The text that was generated to be shown to the user.
        /// If nothing was packed then it will return string.empty.
        /// </returns>
        public string GetText()
        {
            IEnumerable<(FeatureCodeAttributeListItem, bool?)> isEnabled = this.GetIsCheckedStateForEachFeatureCodeAttribute();
            if (isEnabled.All(i => i.Item2 == true))
            {
                return ControllerStrings.FeatureCodeAttributeLabelVisibilityController_AllEnabled;
            }

            IEnumerable<(FeatureCodeAttributeListItem, bool?)> visible = isEnabled.Where(d => d.Item2 == true);
            return visible.Aggregate(string.Empty, (a, x) =>
            {
                return a + (a.Length > 0 ? System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator + " " : string.Empty) +
                (x.Item2.HasValue ? x.Item1.Name : "(" + x.Item1.Name + ")");
            });
        }

        /// <summary>
        /// Returns the pairing of itme and visibility state set for the feature code attributes
        /// </summary>
        /// <returns>The pairing of itme and visibility state set for the feature code attributes</returns>
        private IEnumerable<(FeatureCodeAttributeListItem, bool?)> GetIsCheckedStateForEachFeatureCodeAttribute()
        {
            if (clientSupport.InputSettings.AssumedProject == null || this.isProcessingData || this.featureCodeAttributeLabelData == null)
            {
                return Enumerable.Empty<(FeatureCodeAttributeListItem, bool?)>();
            }

            var featureCodes = FeatureCodeAttributeLabelVisibilityController.GetFeatureCodeAttributeSupportedPointLabels(this.clientSupport);
            var selectedFeatureCodeCount = featureCodes.Count;
            var ignoredAttributes = featureCodes.Select(r => r.IgnoredFeatureCodeAttributes).SelectMany(x => x).GroupBy(x => x).
                                    ToDictionary(x => x.Key, x => x.Count());

            Brimeto.Sdk.Interfaces.IAttributeBase[] attributes = ((IAttributeContainer)this.featureCodeAttributeLabelData.FeatureCode).Attributes;
            return attributes.Where(d => d.Definition != null).Select(a =>
                 {
                     var serialNumber = ((IUnique)a.Definition).SerialNumber;
                     var ret = new FeatureCodeAttributeListItem(a.Name, serialNumber);
                     bool? isEnabled;
                     if (!ignoredAttributes.ContainsKey(serialNumber))
                     {
                         isEnabled = true;
                     }
                     else if (ignoredAttributes[serialNumber] != selectedFeatureCodeCount)
                     {
                         isEnabled = ignoredAttributes[serialNumber] != 0 ? null : (bool?)true;
                     }
                     else
                     {
                         isEnabled = false;
                     }

                     return (ret, isEnabled);
                 });
        }
    }
}
