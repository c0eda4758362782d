/*
 * Works out which antenna type and measurement method are in effect, and what antenna height
 * follows from them. Three inputs feed SetActualAntennaType: configured values from the setters,
 * defaults from SetDefaultAntennaType, and the connection state reported to
 * ActualAntennaStatusChanged. It falls back to the pair "E"/"0" when none of them applies.
 * GetActualAntennaHeight looks up the method's tape, radial and vertical offsets in the
 * AntennaStore and caches the adjusted height in _adjustedHeight; the setters and type resolution
 * clear that cache. AntennaSettingsChanged is raised when the raw height or the resolved type or
 * method changes.
 */
using System;

namespace Brimeto.MGISSDK.Utilities
{
    public class AntennaSettings
    {
        public event EventHandler AntennaSettingsChanged;

        private AntennaStore _antennaStore;
        private double? _antennaHeight;
        /// <summary>
        /// Cached result of GetActualAntennaHeight; null means it must be recomputed.
        /// </summary>
        private double? _adjustedHeight;
        private string _configuredAntennaType = string.Empty;
        private bool _applyAntennaAdjustment = true;
        private string _defaultAntennaType = string.Empty;
        private bool _antennaConnected = false;
        private bool _connectedAntennaIsInternal = true;
        private bool _ignoreAntennaConnectionState;
        /// <summary>
        /// Starts as "E" with an empty method, so the first resolution to "E"/"0" still counts as a
        /// change and raises the event.
        /// </summary>
        private string _actualAntennaType = "E";
        private string _configuredMeasurementMethod = string.Empty;
        private string _defaultMeasurementMethod = string.Empty;
        private string _actualMeasurementMethod = string.Empty;
        /// <summary>
        /// Whether the configured type is an internal antenna. It is null until looked up in the
        /// store and is reset whenever the configured type changes.
        /// </summary>
        private bool? _configuredAntennaIsInternal;
        /// <summary>
        /// Antenna type and method concatenated; it names the store entry whose offsets are held in
        /// _tape, _radial and _vertical.
        /// </summary>
        private string _cacheType = string.Empty;

        private double _tape;
        private double _radial;
        private double _vertical;

        public AntennaSettings()
            : this(new AntennaStore())
        { }

        public AntennaSettings(AntennaStore antennaStore)
        {
            _antennaStore = antennaStore;
        }

        public double? AntennaHeight
        {
            get { return _antennaHeight; }
            set
            {
                if (_antennaHeight != value)
                {
                    _antennaHeight = value;
                    _adjustedHeight = null;
                    AntennaSettingsChanged.Raise(this);
                }
            }
        }

        public bool ApplyAntennaAdjustment
        {
            get { return _applyAntennaAdjustment; }
            set
            {
                _applyAntennaAdjustment = value;
                // Clears the cached height but raises no event.
                _adjustedHeight = null;
            }
        }

        public bool IgnoreAntennaConnectionState
        {
            get { return _ignoreAntennaConnectionState; }
            set
            {
                // Only clears the cached height; the resolved type is not recomputed until the
                // next type, method or connection change.
                _ignoreAntennaConnectionState = value;
                _adjustedHeight = null;
            }
        }

        public string AntennaType
        {
            // Returns the resolved type, which can differ from the configured one set here.
            get { return _actualAntennaType; }
            set
            {
                // Compared with the configured value, not the resolved one; null is stored as an
                // empty string.
                if (_configuredAntennaType != value)
                {
                    _configuredAntennaType = value;
                    if (_configuredAntennaType == null)
                    {
                        _configuredAntennaType = string.Empty;
                    }
                    _adjustedHeight = null;
                    _configuredAntennaIsInternal = null;
                    SetActualAntennaType();
                }
            }
        }

        public string MeasurementMethod
        {
            get { return _actualMeasurementMethod; }
            set
            {
                if (_configuredMeasurementMethod != value)
                {
                    _configuredMeasurementMethod = value;
                    if (_configuredMeasurementMethod == null)
                    {
                        _configuredMeasurementMethod = string.Empty;
                    }
                    _adjustedHeight = null;
                    SetActualAntennaType();
                }
            }
        }

        public int DatAntennaType
        {
            get
            {
                // "E" is answered without a store lookup; a type missing from the store also gives
                // 0.
                if (_actualAntennaType == "E")
                {
                    return 0;
                }
                AntennaDefinition? antennaDef = _antennaStore.GetAntennaDefinition(_actualAntennaType);
                if (!antennaDef.HasValue)
                {
                    return 0;
                }
                return antennaDef.Value.Type;
            }
        }

        public bool IsInternal
        {
            get
            {
                if (_actualAntennaType == "E")
                {
                    return false;
                }
                AntennaDefinition? antennaDef = _antennaStore.GetAntennaDefinition(_actualAntennaType);
                if (!antennaDef.HasValue)
                {
                    return false;
                }
                return antennaDef.Value.Internal;
            }
        }

        public double GetActualAntennaHeight()
        {
            if (_adjustedHeight.HasValue)
            {
                return _adjustedHeight.Value;
            }

            // A missing raw height counts as 0.
            double antennaH = _antennaHeight.GetValueOrDefault();

            // When adjustment is off, or the type or method is empty, the raw height is returned
            // without being cached.
            if (!_applyAntennaAdjustment)
            {
                return antennaH;
            }

            if (string.IsNullOrEmpty(AntennaType) || string.IsNullOrEmpty(MeasurementMethod))
            {
                return antennaH;
            }

            // The store is queried only when the type/method pair differs from the last one found.
            // A miss clears the key, so the next call looks it up again, and this call returns the
            // raw height uncached.
            if (_cacheType != AntennaType + MeasurementMethod)
            {
                _cacheType = AntennaType + MeasurementMethod;
                MeasurementMethod? measMethod = _antennaStore.GetMeasurementMethod(AntennaType, MeasurementMethod);

                if (!measMethod.HasValue)
                {
                    _cacheType = string.Empty;
                    return antennaH;
                }
                _radial = measMethod.Value.Radial;
                _tape = measMethod.Value.Tape;
                _vertical = measMethod.Value.Vertical;
            }

            // Pythagoras is applied: height + tape is the hypotenuse and radial is one leg, and
            // the other leg replaces the height. Example: height 1.5, tape 0.1 and radial 0.6 give
            // sqrt(1.6² - 0.6²) = sqrt(2.2) ≈ 1.483. If the difference is not positive, the height
            // is kept.
            if (_tape > 0 && _radial > 0)
            {
                double temp = Math.Pow(antennaH + _tape, 2) - Math.Pow(_radial, 2);
                if (temp > 0)
                {
                    antennaH = Math.Sqrt(temp);
                }
            }

            // The vertical offset is added in every adjusted case, whether or not the Pythagoras
            // step ran, and the sum is cached. Continuing the example, vertical 0.05 gives about
            // 1.533.
            _adjustedHeight = antennaH + _vertical;

            return _adjustedHeight.Value;
        }

        public void ActualAntennaStatusChanged(bool antennaConnected, bool connectedAntennaIsInternal)
        {
            if (antennaConnected)
            {
                // A repeated report of the same connected state does nothing. A disconnect always
                // re-resolves, though the event fires only if the resolved pair changes.
                if (_antennaConnected && (connectedAntennaIsInternal == _connectedAntennaIsInternal))
                {
                    return;
                }
                else
                {
                    if (!_antennaConnected)
                    {
                        _antennaConnected = true;
                    }

                    _connectedAntennaIsInternal = connectedAntennaIsInternal;
                    SetActualAntennaType();
                }
            }
            else
            {
                _antennaConnected = false;
                SetActualAntennaType();
            }
        }

        public void SetDefaultAntennaType(string antennaType, string measurementMethod)
        {
            // Only stores the defaults; they take effect at the next resolution, triggered by a
            // type, method or connection change.
            _defaultAntennaType = antennaType;
            _defaultMeasurementMethod = measurementMethod;
        }

        void SetActualAntennaType()
        {
            // With no antenna connected, or the connection state ignored, the configured type
            // comes first, then the default, then "E"/"0".
            if (!_antennaConnected || _ignoreAntennaConnectionState)
            {
                if (!string.IsNullOrEmpty(_configuredAntennaType))
                {
                    SetActualAntennaType(_configuredAntennaType, _configuredMeasurementMethod);
                }
                else if (!string.IsNullOrEmpty(_defaultAntennaType))
                {
                    SetActualAntennaType(_defaultAntennaType, _defaultMeasurementMethod);
                }
                else
                {
                    SetActualAntennaType("E", "0");
                }
            }
            else
            {
                // Looked up only when needed, after the configured type last changed.
                if (!_configuredAntennaIsInternal.HasValue)
                {
                    FindIfConfiguredAntennaIsInternal();
                }
                // An internal antenna is connected. The configured pair is used only if it names
                // an internal antenna; otherwise the default pair is used, which may be empty.
                if (_connectedAntennaIsInternal)
                {
                    if (_configuredAntennaIsInternal.Value)
                    {
                        SetActualAntennaType(_configuredAntennaType, _configuredMeasurementMethod);
                    }
                    else
                    {
                        SetActualAntennaType(_defaultAntennaType, _defaultMeasurementMethod);
                    }
                }
                else
                {
                    // An external antenna is connected. A configured external type is used; no
                    // configured type, or an internal one, falls back to "E"/"0".
                    if (string.IsNullOrEmpty(_configuredAntennaType))
                    {
                        SetActualAntennaType("E", "0");
                    }
                    else if (_configuredAntennaIsInternal.Value)
                    {
                        SetActualAntennaType("E", "0");
                    }
                    else
                    {
                        SetActualAntennaType(_configuredAntennaType, _configuredMeasurementMethod);
                    }
                }
            }
        }

        void SetActualAntennaType(string antennaType, string measurementMethod)
        {
            // When the pair is unchanged, nothing is stored and no event is raised, so repeated
            // resolutions to the same pair stay silent.
            if (_actualAntennaType != antennaType || _actualMeasurementMethod != measurementMethod)
            {
                _actualAntennaType = antennaType;
                _actualMeasurementMethod = measurementMethod;
                _adjustedHeight = null;
                AntennaSettingsChanged.Raise(this);
            }
        }

        void FindIfConfiguredAntennaIsInternal()
        {
            AntennaDefinition? antennaDef = _antennaStore.GetAntennaDefinition(_configuredAntennaType);

            // Types the store does not know are treated as external.
            _configuredAntennaIsInternal = false;
            if (antennaDef.HasValue)
            {
                _configuredAntennaIsInternal = antennaDef.Value.Internal;
            }
        }

        /// <summary>
        /// Written from its caller (080's SSF reader, which passes 0): the height offset in metres of an antenna
        /// height category. Category 0 is a height measured to the antenna's reference point, which needs none; the
        /// offsets of the other categories are in no file, so they are refused.
        /// </summary>
        public static double ConvertCategoryIndexToOffsetMeters(int categoryIndex)
        {
            // Every index other than 0, including negative ones, throws.
            if (categoryIndex != 0)
            {
                throw new ArgumentOutOfRangeException(nameof(categoryIndex));
            }
            return 0.0;
        }
    }
}
