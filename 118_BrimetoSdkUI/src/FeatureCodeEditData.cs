/*
 * Holds a feature-code observation as edit data for an embeddable control, together with a project
 * and the serial numbers of the hosts the code applies to. The constructors take the observation
 * either from the caller or by validating a host. When the raw code is shown rather than
 * alternative text, is non-empty and the project yields feature settings, they check validity and
 * then completeness, and set an error status if either check fails. FeatureCodes edits the raw
 * string and clears the status, and equality, ordering and ToString all go by that raw string.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Features;
using Brimeto.Vce.Features;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    public class FeatureCodeEditData : EmbeddableControlEditDataBase, IComparable
    {
        /// <summary>
        /// Leaves Fco null, so FeatureCodes reads as an empty string and ToString falls back to the
        /// base.
        /// </summary>
        public FeatureCodeEditData()
        {
            _serialNumbers = new List<uint>();
        }

        /// <summary>
        /// Sets no project and leaves the serial list empty, so IsFeatureCodeComplete returns true.
        /// </summary>
        public FeatureCodeEditData(FeatureCodeObservation featureCodeObservation)
        {
            Fco = new FeatureCodeObservation(featureCodeObservation);
            _serialNumbers = new List<uint>();
        }

        /// <summary>
        /// Checks run only when the raw code is shown, is non-empty and the project returns feature
        /// settings for its fixed key; if any of these is missing, the serial list stays empty and
        /// no status is set.
        /// </summary>
        public FeatureCodeEditData(FeatureCodeObservation featureCodeObservation, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            Fco = new FeatureCodeObservation(featureCodeObservation);
            string rawString = Fco.RawString;
            Project = project;
            _serialNumbers = new List<uint>();
            if (!ShowAlternativeText && (!string.IsNullOrEmpty(rawString)))
            {
                if (project != null)
                {
                    FeatureSettings featureSettings = (FeatureSettings) project[0x7f38u];
                    if (featureSettings != null)
                    {
                        // Serial numbers are read from the caller's observation and gathered
                        // before validation, so that IsFeatureCodeComplete has hosts to check.
                        foreach (FeatureCodeObservation.FeatureHost featureHost in featureCodeObservation.FeatureHostList)
                        {
                            _serialNumbers.Add(featureHost.MySerialNumber);
                        }
                        // An invalid code sets an error status and returns at once, so
                        // completeness is only checked for codes that pass validation.
                        if (!Fco.ValidateFeatureCode(rawString))
                        {
                            StatusMessage = b.j("06E8", 61410);
                            StatusMessageType = StatusMessageType.Error;
                            return;
                        }
                        if (!IsFeatureCodeComplete())
                        {
                            StatusMessage = b.j("704D", 62690);
                            StatusMessageType = StatusMessageType.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Here the observation comes from validating the host itself; with a null project nothing
        /// is set, Fco stays null and the list stays empty.
        /// </summary>
        public FeatureCodeEditData(Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCodeHost fcp, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            _propertyKey = Guid.Empty;
            Project = project;
            _serialNumbers = new List<uint>();
            if (Project != null)
            {
                // The single host's serial number is the only entry, so completeness is checked
                // for that host alone.
                _serialNumbers.Add(fcp.SerialNumber);
                FeatureCodeObservation featureCodeObservation = null;
                // The observation is filled through the ref argument, and the returned validity is
                // only acted on after the display and settings checks below.
                bool isValid = FeatureCodeObservation.ValidateFeatureCode(project, fcp, ref featureCodeObservation);
                Fco = featureCodeObservation;
                string rawString = Fco.RawString;
                if (!ShowAlternativeText && (!string.IsNullOrEmpty(rawString)))
                {
                    FeatureSettings featureSettings = (FeatureSettings) project[0x7f38u];
                    if (featureSettings == null)
                    {
                        // Missing feature settings end construction with no status message, even
                        // when the code is invalid.
                        return;
                    }
                    if (!isValid)
                    {
                        StatusMessage = b.j("86DA", 62118);
                        StatusMessageType = StatusMessageType.Error;
                        return;
                    }
                    if (!IsFeatureCodeComplete())
                    {
                        StatusMessage = b.j("09E5", 60817);
                        StatusMessageType = StatusMessageType.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Carries the base-class edit state for Clone; the observation is built anew from the one
        /// passed in, and the serial list starts empty.
        /// </summary>
        public FeatureCodeEditData(FeatureCodeObservation featureCodeObservation, string alternativeText, bool showAlternativeText, bool isUnusedEditor, string statusMessage, StatusMessageType messageType, string invalidText, bool isValueSet) : base(alternativeText, showAlternativeText, isUnusedEditor, statusMessage, messageType, invalidText, isValueSet)
        {
            Fco = new FeatureCodeObservation(featureCodeObservation);
            _serialNumbers = new List<uint>();
        }

        public override object Data
        {
            get
            {
                return Fco;
            }
            set
            {
                // Values that are not a FeatureCodeObservation, including null, are ignored, and
                // the current observation is kept.
                FeatureCodeObservation fco = value as FeatureCodeObservation;
                if (fco != null)
                {
                    Fco = fco;
                }
            }
        }

        public FeatureCodeObservation Fco
        {
            get
            {
                return _fco;
            }
            set
            {
                _fco = value;
            }
        }

        public string FeatureCodes
        {
            get
            {
                if (Fco == null)
                {
                    return string.Empty;
                }
                return Fco.RawString;
            }
            set
            {
                // The comparison is case-sensitive, so a change in case alone still updates the
                // code; when there is no observation, nothing is updated.
                if (Fco != null && string.Compare(Fco.RawString, value, false) != 0)
                {
                    // A snapshot of the state before the update is taken so that both the old and
                    // the new observation can be passed to
                    // SetDefaultAttributeValuesInNewFeatureCode.
                    FeatureCodeObservation currentFeatureCode = new FeatureCodeObservation(Fco);
                    Fco.UpdateFeatureCode(value);
                    FeatureCodeObservation.SetDefaultAttributeValuesInNewFeatureCode(currentFeatureCode, Fco);
                }
                // Status and invalid text are cleared on every assignment, even when the code is
                // unchanged or there is no observation.
                StatusMessage = string.Empty;
                InvalidText = string.Empty;
            }
        }

        public Brimeto.Vce.Interfaces.Client.IProject InputProject
        {
            get
            {
                return Project;
            }
            set
            {
                Project = value;
            }
        }

        public IList<uint> SerialNumberList
        {
            get
            {
                return _serialNumbers;
            }
        }

        public Guid PropertyKey
        {
            get
            {
                return _propertyKey;
            }
            set
            {
                _propertyKey = value;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;
            }
        }

        public override object Clone()
        {
            // The clone is given the same serial-number list object, so adding or removing numbers
            // through one is seen by the other; the observation is passed to the constructor,
            // which builds a new FeatureCodeObservation from it.
            return new FeatureCodeEditData(Fco, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet){InputProject = InputProject, _serialNumbers = _serialNumbers, StatusMessageType = StatusMessageType, _propertyKey = _propertyKey, ReadOnly = ReadOnly};
        }

        public override string ToString()
        {
            if (Fco != null)
            {
                return Fco.RawString;
            }
            return base.ToString();
        }

        public override bool IsEqualTo(IEmbeddableControlEditData EditData)
        {
            FeatureCodeEditData other = EditData as FeatureCodeEditData;
            if (other == null)
            {
                return false;
            }
            // Equality ignores case while CompareTo does not, so "ab" and "AB" are equal here yet
            // order apart; an item with no observation compares as an empty string.
            if (string.Compare(FeatureCodes, other.FeatureCodes, true) != 0)
            {
                return false;
            }
            return true;
        }

        public int CompareTo(object obj)
        {
            FeatureCodeEditData other = obj as FeatureCodeEditData;
            if (other == null)
            {
                // A null argument, or an argument of another type, makes this item sort after it.
                return 1;
            }
            // Ordering is by the raw code text, case-sensitive and culture-aware, as
            // string.Compare is by default.
            return string.Compare(FeatureCodes, other.FeatureCodes);
        }

        /// <summary>
        /// With no project or an empty serial list the code counts as complete; otherwise each host
        /// is checked in turn, and the first incomplete one returns false. The project is cast to
        /// the concrete Project type, so any other IProject throws here.
        /// </summary>
        public bool IsFeatureCodeComplete()
        {
            if (Project != null)
            {
                using (List<uint>.Enumerator enumerator = _serialNumbers.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        if (!FeatureCodeObservation.CheckPointFeatureCodeCompleteness(enumerator.Current, (Project) Project))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Host serial numbers walked by the completeness check; filled only by the constructors
        /// that take a project, and shared with clones.
        /// </summary>
        private List<uint> _serialNumbers;

        private FeatureCodeObservation _fco;

        private bool _readOnly;

        private Guid _propertyKey = Guid.Empty;
    }
}
