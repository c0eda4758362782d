/*
 * Declares the fields this partial command class keeps, alongside the designer part that holds its
 * controls. They group into eCognition state (API handle, rule sets, loaded and deployed maps),
 * flags and tasks for unseen-feature processing, default-layer details, region boundaries with a
 * fence selection policy, and point clouds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Brimeto.eCog.API;
using Brimeto.Sdk.Surface;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;
using Sde = Brimeto.Sde;
using Brimeto.Vce.Data;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.Geometry;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Commands;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.Data.Analytics;
using Infragistics.Win;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.UI.Controls.AttributeMapping;
using Brimeto.Vce.GraphicsEngine.Core;
using System.Windows;
using Brimeto.Sdk.Interfaces.Repositories;
using Colors = Brimeto.Vce.Scanning.Colors;
using Brimeto.Vce.FeatureDefinitions;
using Brimeto.Vce.ViewModel;
using System.IO.Compression;
using Brimeto.Sdk.Features;
using Brimeto.Vce.UI.Client;
using Brimeto.Sdk.GraphicsModel;
using Brimeto.Sdk.GraphicsModel.Points;
using Brimeto.Sdk.Utilities;

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    /// <summary>
    /// Command implementation for Data Extraction.
    /// </summary>
    public partial class ExtractPointCmdUI : CommandUI
    {
        /// <summary>
        /// Format pattern with two placeholders; for example, string.Format with "a" and "b" yields
        /// "a.b.Expanded".
        /// </summary>
        private const string StrExpanded = "{0}.{1}.Expanded";

        private Brimeto.eCog.API.ECognitionApi m_ecognitionApi;
        /// <summary>
        /// Readonly, so the array reference can be set only in a constructor or initializer, though
        /// its elements stay writable.
        /// </summary>
        private readonly RuleSet[] m_availableRuleSets;
        private string m_lastRunEcognitionMap;
        private eCognitionMap m_cognitionMap;
        private eCognitionMap m_deployedMap;
        private bool m_processingComplete;
        private bool firstTime;
        private bool updateRules = false;
        /// <summary>
        /// The list reference is fixed, but its contents may still be added to or cleared.
        /// </summary>
        private readonly List<UnseenFeaturePointCloudInfo> m_UnusedFeaturePointClouds;
        private bool m_unseenFeatureProcessingComplete;
        private bool m_unseenFeatureProcessingStarted;
        private int m_priorSliderVal;
        private string m_downloadFilePath;
        private bool mouseDown;
        /// <summary>
        /// Non-generic Hashtable, so keys and values are untyped and need casts when read.
        /// </summary>
        readonly Hashtable m_loadedMaps;
        private int m_scanSourceOption;
        private string m_defLayerNm;
        private Point3D m_defLayerPnt;
        private bool m_defLayerExistFlg;
        private bool m_deleteDefLayers;
        private List<IPolyseg> m_boundaries;
        private readonly SelectWithMousePolicy m_fencePolicy;
        private bool m_extractManOn;
        private bool m_extractAutoOn;
        /// <summary>
        /// Readonly reference to a mutable list of clouds.
        /// </summary>
        private readonly List<Sde.Cloud> m_clouds;
        private Sde.SdePointSource source;

        private readonly IAnalyticsReporter analyticReporter;
        /// <summary>
        /// Both task fields are null until work is assigned, so callers must check before awaiting
        /// them.
        /// </summary>
        private Task autoDisplayTask;
        private Task unseenCognitionTask;

        private readonly ExtractionTools m_extractionTools;
        private RuleSet m_curRuleSet;
    }
}
