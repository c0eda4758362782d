// Stand-in for Brimeto.Vce.Interfaces.Client.MandatoryContainers of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Client
{
    /// <summary>The containers every project holds (the world view is the default).</summary>
    public enum MandatoryContainers
    {
        WorldView = 0,
        World = WorldView,
        Worldview = WorldView,
        Root = 1,
        Layers = 2,
        TextStyles = 3,
        LineStyles = 4,
        PointList = 5,
        CoordinateSystems = 6,
        OtherProjectEntityContainer = 7,
        StaticSelections = 8,
        /// <summary>Project points (and the monitoring points collection) live in the world view.</summary>
        Points = WorldView,
        MonitoringObjectsCollection = WorldView,
        /// <summary>Alignments and the corridors built on them.</summary>
        Alignments = 100,
        /// <summary>Road and tunnel corridors live with the alignments.</summary>
        RoadDesign = Alignments,
        /// <summary>Imported files' blocks and the raw members they made.</summary>
        RawDataBlock = 10,
        /// <summary>Profile views (alignments with their profiles) live with the alignments.</summary>
        ProfileViews = Alignments,
        /// <summary>Members that stay in the world view.</summary>
        StaticMembers = WorldView,
        /// <summary>The project's snap-ins (alignments and their views, surfaces, ...) live in the world view.</summary>
        Snapins = WorldView,
        /// <summary>What the views show: the world view.</summary>
        DisplayContainer = WorldView,
        AssignmentsContainer = 10,
        InputModelRoot = 11,
        Project = 12,
        ProjectVariableCollection = 13,
        ProjectVariables = 14,
        ProjectVariablesContainer = 15,
        RootLayerContainer = 16,
        SelectionSetContainer = 17,
        /// <summary>What the views are set up with (the project's points among them): the world view.</summary>
        ViewSetup = WorldView,
        SelectionSets = SelectionSetContainer,
        ModelSpace = WorldView,
        /// <summary>Singular names of the layer and line style containers, and the viewable members (the world view).</summary>
        Layer = Layers,
        LineStyle = LineStyles,
        Viewable = WorldView,
        /// <summary>The user selections live with the selection sets; the takeoff's site improvements have a container of their own.</summary>
        UserSelection = SelectionSetContainer,
        SiteImprovements = 18,
        MandatoryContainersWorldview = WorldView,
        ALIGNMENTCONTAINERBASE = Alignments,
        PlanView = WorldView,
        /// <summary>Polygons and other general members live in the world view.</summary>
        Polygons = WorldView,
        General = WorldView,
        /// <summary>The block definitions; the layers under the container's name.</summary>
        BlockCollection = 19,
        LayerCollection = Layers,
        /// <summary>The raw data and the GNSS sessions (one container).</summary>
        RawData = 76,
        GNSS = RawData,
        /// <summary>Entities and snap-ins live in the world view; the view filters have a container of their own.</summary>
        SnapIns = WorldView,
        Entities = WorldView,
        ViewFilters = 20,
        /// <summary>The host's other names: the view filters, the members a view shows (the world view), the member types.</summary>
        ViewFilter = ViewFilters,
        Concordance = WorldView,
        ImitationEntityTypes = 21,
        Drawing = WorldView,
        Cartography = WorldView,
        Surface = WorldView,
        Models = WorldView,
        Profiles = Alignments,
        Horizontals = Alignments,
        /// <summary>Alignments, profiles, linestrings and breaklines live with the alignments; the foreign CAD members and drawing entities in the world view.</summary>
        AlignmentContainer = Alignments,
        Alignment = Alignments,
        ProfileContainer = Alignments,
        LinestringFolder = Alignments,
        BreaklineFolder = Alignments,
        BrimetoForeignCAD = WorldView,
        DrawingEntities = WorldView,
        CoordinateSystem = WorldView,
        EWorldView = WorldView,
        WorldContainer = WorldView,
        WorldViews = WorldView,
        /// <summary>The limit slicers' view filters.</summary>
        Slicers = 120,
        /// <summary>The views' cameras.</summary>
        Cameras = 121,
        /// <summary>The world view under its container name.</summary>
        WorldViewContainer = WorldView,
        /// <summary>The project's plan sets.</summary>
        PlanSets = 122,
        /// <summary>The cracks live in the world view.</summary>
        CrackElm = WorldView,
        CrackContainer = WorldView,
        WORLD_VIEW = WorldView,
        LeadManifold = WorldView,
        /// <summary>The building models and their groups.</summary>
        BIM = 123,
        /// <summary>The mobile-mapping missions' traceability lives in the world view.</summary>
        Traceability = WorldView,
        /// <summary>The view filters and the member types under their item names.</summary>
        IViewFilter = ViewFilters,
        ImitationEntityType = ImitationEntityTypes,
        /// <summary>What the plan views show: the world view.</summary>
        PlanViewWindows = WorldView,
        /// <summary>The plan layouts live in the world view.</summary>
        PlanLayoutContainer = WorldView,
        /// <summary>The view filters under the name the accuracy verification panel asks for.</summary>
        ViewFilterContainer = ViewFilters,
        /// <summary>The view filters, the layers and the project's root under their container names.</summary>
        ViewFilterCollectionId = ViewFilters,
        LayerContainer = Layers,
        ProjectRoot = Root,
        /// <summary>The text styles under their manager's name.</summary>
        TextStyleManager = TextStyles,
        /// <summary>The world view under the name of its member container.</summary>
        WorldViewMemberContainer = WorldView,
        /// <summary>The world view under its short name.</summary>
        WORLD = WorldView,
        /// <summary>The view filters under the name of their container.</summary>
        ViewFilterContainerName = ViewFilters,
        /// <summary>The world view under the other version's name.</summary>
        eWorldView = WorldView,
        /// <summary>The cross-section drawings live in the world view.</summary>
        XSections = WorldView,
        SpecialContainer = StaticSelections,
        LAYER = Layers,
        ROOT = Root,
        /// <summary>The selection sets and the GEM's selections under their container names; the layout (world view).</summary>
        Selections = SelectionSetContainer,
        GemSelects = SelectionSetContainer,
        Layout = WorldView,
        View = ViewFilters,
        TlgViewFilters = ViewFilters,
        ViewContainer = WorldView,
        /// <summary>The model members (the elevate-contours panels' lines and texts) live in the world view.</summary>
        Model = WorldView,
        /// <summary>The project's own container, whose coordinate system the elevate-contours-by-crossing panel's edits lock to: the world view.</summary>
        TTL_Project = WorldView,
        /// <summary>The boring logs (bore holes) live in the world view.</summary>
        Bore = WorldView,
        /// <summary>The site-regions panel's names: the plan view and the contextual members (the world view), the static user
        /// selections (the selection sets).</summary>
        PlanViewContainer = WorldView,
        Contextual = WorldView,
        UserSelectionStatic = SelectionSetContainer,
        /// <summary>The member types view filters show or hide, under the registration helper's name.</summary>
        ImitationTypes = ImitationEntityTypes,
        kWorldView = WorldView,
        /// <summary>The block definitions (two spellings) and the world container, as the SXF importer names them.</summary>
        BlockContainer = BlockCollection,
        BlocksContainer = BlockCollection,
        Container_World = WorldView,
        /// <summary>The project settings container: the takeoff's site improvements are kept there.</summary>
        ProjectSettings = SiteImprovements,
        Blocks = BlockCollection,
        /// <summary>The project's objects container (the finished-surface panel adds its boundaries there).</summary>
        ProjectObjects = WorldView,
        /// <summary>The model (the world view) under the region-of-interest panel's names; the hidden members (view limit boxes standing in for others) have a container of their own.</summary>
        MODEL = WorldView,
        MODEL_ID = WorldView,
        WORLDVIEW = WorldView,
        HIDDEN_ENTITIES_MEMBERS = 1800
    }
}
