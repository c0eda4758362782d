/*
 * Lets a property grid pick a reference frame realization and an epoch for that frame, and maps
 * the pair to a numeric frame ID from a kinematic datum database. The constructor loads the
 * database once per process into static fields shared by every instance, and groups each
 * realization with its reference epochs. Setting the frame name refills the shared epoch list and
 * selects its first epoch; both setters then revalidate. The nested converters feed those static
 * collections to the grid as fixed drop-down choices, and RetrieveFrameId looks up the datum
 * matching the current name and epoch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using Brimeto.Configuration.Configurations;
using Brimeto.CoreX;
using Brimeto.CoreX.Commands;
using Brimeto.Properties;
using Brimeto.Vce.Coordinates.CoordinateSystemManager;
using Brimeto.Vce.Core.Commands;
using static Brimeto.Vce.Core.Server;
using Brimeto.Vce.Geometry.Utilities;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Properties;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Commands;
using Brimeto.Vce.UI.Forms;

// ReSharper disable once CheckNamespace
namespace Brimeto.Sdk.UI
{
    public class CSDFrameAndEpochProperties : PropertyGridObject, IAmBatchProcessingCommandSettingsExtension, IDisplayStatus, ISettingsValidate,
        IHaveActionButtons
    {
        /// <summary>
        /// Names of the two grid properties whose category AssignSubCategoryNamesAndOrder sets.
        /// </summary>
        private readonly string[] _propertyNames = new[]
        {
            nameof(SbetFrameName),
            nameof(SbetFrameEpoch)
        };

        /// <summary>
        /// Static so the database is read from disk once and shared by all instances; guarded by
        /// _staticDataLock during loading.
        /// </summary>
        private static TimeDependentTransformationDatabase _tddb;
        private string _initialSbetFrameName;

        private static object _staticDataLock = new object();
        private string _sbetFrameEpoch;

        /// <summary>
        /// Realization name to its epochs, in datum order; a SortedDictionary so the frame
        /// drop-down lists names in key order.
        /// </summary>
        internal static SortedDictionary<string, List<string>> frameRealizationsAndEpochs;
        /// <summary>
        /// Epochs of the most recently selected frame, shared by all instances and read by
        /// SbetFrameEpochConverter.
        /// </summary>
        internal static List<string> frameEpochs;

        private string _errors;
        private string _warnings;
        private bool _hasErrors;

        private readonly IEnumerable<IButtonAdapter> _actionButtons;

        /// <summary>
        /// Validation runs last, so a new instance starts with both the no-frame and no-epoch
        /// errors until values are set.
        /// </summary>
        public CSDFrameAndEpochProperties()
        {
            LoadFrameDatabase();
            _actionButtons = new List<IButtonAdapter>();
            ValidateSettings();
        }

        /// <summary>
        /// FillSbetFrameEpochs first selects the earliest epoch through the property setter, which
        /// also validates; the caller's epoch is then written straight to the field, overriding it
        /// without another validation pass.
        /// </summary>
        public void SetLatestValues(string sbetFrameName, string sbetFrameEpoch)
        {
            _initialSbetFrameName = sbetFrameName;
            FillSbetFrameEpochs();
            _sbetFrameEpoch = sbetFrameEpoch;
        }

        /// <summary>
        /// Returns the ID of the first datum with a non-empty ID whose realization and epoch both
        /// equal the current values, or null when none match; the ID text must parse as an unsigned
        /// integer or uint.Parse throws.
        /// </summary>
        public uint? RetrieveFrameId()
        {
            foreach (IKinematicDatum datum in _tddb.KinematicDatums)
            {
                if (!string.IsNullOrEmpty(datum.ID) &&
                    datum.Realization == _initialSbetFrameName &&
                    datum.ReferenceEpoch == _sbetFrameEpoch)
                {
                    return uint.Parse(datum.ID, CultureInfo.InvariantCulture);
                }
            }
            return null;
        }

        [TypeConverter(typeof(SbetFrameNameConverter))]
        [PropertyRank(10)]
        public string SbetFrameName
        {
            get { return _initialSbetFrameName; }
            set
            {
                _initialSbetFrameName = value;
                FillSbetFrameEpochs();
                ValidateSettings();
            }
        }

        [TypeConverter(typeof(SbetFrameEpochConverter))]
        [PropertyRank(20)]
        public string SbetFrameEpoch
        {
            get { return _sbetFrameEpoch; }
            set
            {
                _sbetFrameEpoch = value;
                ValidateSettings();
            }
        }

        /// <summary>
        /// The directory path is built on every call, but the database and the map are only created
        /// when still null, so later instances reuse the first load.
        /// </summary>
        private void LoadFrameDatabase()
        {
            lock (_staticDataLock)
            {
                string pc = StringConstants.SBET_FRAMES_DIRECTORY_NAME;
                string ss = Path.Combine(TheServer.GetConfiguration<CoreXConfiguration>().DirectoryPath, pc);
                if (_tddb == null)
                {
                    _tddb = new TimeDependentTransformationDatabase(ss);
                }
                if (frameRealizationsAndEpochs == null)
                {
                    frameRealizationsAndEpochs = new SortedDictionary<string, List<string>>();
                    foreach (IKinematicDatum datum in _tddb.KinematicDatums)
                    {
                        // Datums sharing a realization are appended to one list; two datums with
                        // the same realization and epoch leave that epoch listed twice.
                        if (!frameRealizationsAndEpochs.ContainsKey(datum.Realization))
                        {
                            frameRealizationsAndEpochs.Add(datum.Realization, new List<string> { datum.ReferenceEpoch });
                        }
                        else
                        {
                            frameRealizationsAndEpochs[datum.Realization].Add(datum.ReferenceEpoch);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null frame name leaves the epoch list and the current epoch unchanged. Otherwise the
        /// name must be a key of frameRealizationsAndEpochs, or the indexer throws.
        /// </summary>
        private void FillSbetFrameEpochs()
        {
            if (_initialSbetFrameName == null)
            {
                return;
            }
            if (frameEpochs == null)
            {
                frameEpochs = new List<string>();
            }
            else
            {
                frameEpochs.Clear();
            }
            // ReSharper disable once PossibleNullReferenceException
            frameEpochs.AddRange(frameRealizationsAndEpochs[_initialSbetFrameName]);
            // Sorted as strings, so for example epochs "2020.0" and "2010.0" become "2010.0",
            // "2020.0" and the earlier one is selected.
            frameEpochs.Sort();
            if (frameEpochs.Any())
            {
                // Goes through the property setter, so validation runs again with the newly chosen
                // epoch.
                SbetFrameEpoch = frameEpochs.First();
            }
        }

        /// <summary>
        /// Gives both grid properties the same category, the localized display name returned by
        /// ToString.
        /// </summary>
        private void AssignSubCategoryNamesAndOrder()
        {
            foreach (string propertyName in _propertyNames)
            {
                ((PropertyGridDescriptor)Properties[propertyName]).LocalizedCategory = ToString();
            }
        }

        public override string ToString()
        {
            return StringTable.CSDFrameAndEpochProperties_Name;
        }

        /// <summary>
        /// Rebuilds the messages from scratch; with both values empty, ErrorMessage holds two
        /// newline-terminated lines and HasErrors returns true.
        /// </summary>
        public void ValidateSettings()
        {
            ClearErrorsAndWarnings();

            if (string.IsNullOrEmpty(SbetFrameName))
            {
                SetError(StringTable.CSDFrameAndEpochProperties_NoFrame);
            }
            if (string.IsNullOrEmpty(SbetFrameEpoch))
            {
                SetError(StringTable.CSDFrameAndEpochProperties_NoEpoch);
            }
        }

        [SuppressMessage("Globalization", "CA1307:Specify StringComparison")]
        public void SetDefaultValues(Brimeto.Vce.Interfaces.Client.IProject iProject)
        {
            // do not pull default values from the Spatial Post-Processing Configuration
            // rely on the SBETReader goal that was provided by caller
        }

        public void SaveDefaultValues()
        {
            // do not save current settings to the Spatial Post-Processing Configuration
        }

        /// <summary>
        /// Messages accumulate, each followed by a newline, until ClearErrorsAndWarnings resets
        /// them.
        /// </summary>
        public void SetError(string message)
        {
            _errors += message + Environment.NewLine;
            _hasErrors = true;
        }

        /// <summary>
        /// Warnings do not set the error flag.
        /// </summary>
        public void SetWarning(string message)
        {
            _warnings += message + Environment.NewLine;
        }

        public void ClearErrorsAndWarnings()
        {
            _hasErrors = false;
            _errors = string.Empty;
            _warnings = string.Empty;
        }

        [Browsable(false)]
        public string ErrorMessage
        {
            get { return _errors; }
        }

        [Browsable(false)]
        public string WarningMessage
        {
            get { return _warnings; }
        }

        public bool HasErrors()
        {
            return _hasErrors;
        }

        public void AssignPropertyGridObjectCategory()
        {
            AssignSubCategoryNamesAndOrder();
        }

        [Browsable(false)]
        public IEnumerable<IButtonAdapter> ActionButtons => _actionButtons;

        /// <summary>
        /// Offers the known realization names, in the map's sorted key order.
        /// </summary>
        internal class SbetFrameNameConverter : StringListConverter
        {
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(frameRealizationsAndEpochs.Keys.ToList());
            }
        }

        /// <summary>
        /// Offers the epoch list of whichever instance last filled the shared frameEpochs.
        /// </summary>
        internal class SbetFrameEpochConverter : StringListConverter
        {
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(frameEpochs);
            }
        }

        // https://stackoverflow.com/questions/13817374/propertygrid-combobox
        internal abstract class StringListConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Returning true limits the grid's drop-down to the listed values, so no free text can
            /// be typed.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
        }
    }
}
