/*
 * Builds drawing blocks from an SXF source through the native SxfAccessLib reader and, when
 * by-layer conversion is on, chains collected line, polyline, arc and spiral nodes into
 * alignments. FindHAL makes three passes over the reader (curve assemblies, symbol assemblies,
 * then sheet assemblies) and hands each feature it reads to FindHAL_Assemble, together with either
 * a newly created block or the raw data container. It then calls ArrangeRoadCenterByLayer, which
 * repeatedly seeds a chain from sfcHatchCompositeCurvesOfGenTableDefinitions, extends it both ways
 * with Next, and feeds each chain to its own AlignmentRegisterer. Next matches endpoints in 2D
 * among nodes of the same layer and color, widening its tolerance when no exact match exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Media.Media3D;
using Action = System.Action;
using Color = System.Windows.Media.Color;
using Point3D = Brimeto.Vce.Geometry.Point3D;
using NodeData = GARTEBEX.Data.Converter.Sxf.SxfImporter.SxfObjectNode;
using FeatureTableData = GARTEBEX.Data.Converter.Sxf.SxfImporter.LineColorTable;
using BlockTableData = GARTEBEX.Data.Converter.Sxf.SxfImporter.SfigFlag;

namespace GARTEBEX.Data.Converter.Sxf
{
    public partial class SxfImporter : Brimeto.Vce.Data.Interfaces.IImporter
    {
        /// <summary>
        /// Looks the name up in the project's layer collection and returns the layer's IUnique
        /// serial number, or 0 when no layer has that name, so callers treat 0 as not found.
        /// </summary>
        private static uint GettingLayerSerialNumber(string name, Brimeto.Vce.Core.Components.Project project)
        {
            var _layer = (project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.LayerContainer) as Brimeto.Vce.Core.Components.LayerCollection).GetLayer(name);
            if (_layer != null)
                return ((Brimeto.Vce.Interfaces.SnapIn.IUnique)_layer).SerialNumber;
            return 0;
        }
        /// <summary>
        /// Reads the three assembly kinds in a fixed order: ST_CurveOrg, then ST_SfigOrg, then
        /// ST_SheetOrg. Each outer do-while calls SxfAccess_ReadAssemblyName until its out flag
        /// turns true. Each inner do-while calls SxfAccess_ReadNextFeature until eof. A call
        /// returning a negative value is skipped, but the flags it sets still end or continue its
        /// loop.
        /// </summary>
        private void FindHAL(IntPtr pSxf_, Brimeto.Vce.Interfaces.SnapIn.IMemberManagement raw_data)
        {
            int i;
            string tname;
            bool eof;

            var block_container = (Brimeto.Vce.Core.Components.BlockCollection)project.GetMemberContainer(
                    Brimeto.Vce.Interfaces.Client.MandatoryContainers.BlockContainer);

            var result = false;

            do
            {
                IntPtr ptrAssemblyName;
                var assembly_id = SxfAccessLib.SxfAccess_ReadAssemblyName(
                        pSxf_, SxfAccessLib.ST_CurveOrg, out ptrAssemblyName, out result
                    );
                // A negative id skips the assembly. A valid id is processed even if the same call
                // also set result to true, because the loop tests result only after the body.
                if (assembly_id >= 0)
                {
                    var org = (SxfAccessLib.CcurveOrgStruct)Marshal.PtrToStructure(
                               ptrAssemblyName, typeof(SxfAccessLib.CcurveOrgStruct));
                    ReportProgress();
                    i = 0;
                    // Block names must be unique in the container. Assembly 7 first tries
                    // HAL_CURVEORG:7, then HAL_CURVEORG:7[0], then HAL_CURVEORG:7[1], and so on
                    // until a free name is found.
                    tname = string.Format("HAL_CURVEORG:{0}", assembly_id);
                    while (block_container.Contains(tname))
                        tname = string.Format("HAL_CURVEORG:{0}[{1}]", assembly_id, i++);
                    var rDBlock = (Brimeto.Vce.Core.Components.BlockView)block_container.Add(typeof(Brimeto.Vce.Core.Components.BlockView).GUID);
                    rDBlock.Name = tname;
                    rDBlock.Origin = new Brimeto.Vce.Geometry.Point3D(0, 0, 0);
                    // Records the assembly's color, line type, width and flag with the new block's
                    // serial number under the assembly id, so a lookup by id yields both the style
                    // and the target block.
                    sheetDicTableForRead.Add(
                        assembly_id,
                        new FeatureTableData(
                            org.color,
                            org.type,
                            org.line_width,
                            org.flag,
                            rDBlock.SerialNumber
                        )
                    );
                    OnBlockAdded();
                    do
                    {
                        var feature_name = new StringBuilder(256);
                        if (SxfAccessLib.SxfAccess_ReadNextFeature(
                                pSxf_, feature_name, out IntPtr sfaAttributeInfoForRead31, out eof
                            ) >= 0)
                        {
                            ReportProgress();
                            // Curve features are always assembled into the new block with the
                            // by-layer flag false, whatever the settings say.
                            FindHAL_Assemble(pSxf_,
                                             SxfAccessLib.ST_CurveOrg, feature_name.ToString(), sfaAttributeInfoForRead31,
                                             rDBlock,
                                             false);
                        }
                    }
                    while (!eof);
                    // The block is appended only after all of its features have been read.
                    AppendBlock(rDBlock);
                }
            }
            while (!result);

            result = false;
            do
            {
                IntPtr ptrAssemblyName;
                if (SxfAccessLib.SxfAccess_ReadAssemblyName(
                        pSxf_, SxfAccessLib.ST_SfigOrg, out ptrAssemblyName, out result
                    ) >= 0)
                {
                    var org = (SxfAccessLib.SfigorgStruct)Marshal.PtrToStructure(
                               ptrAssemblyName, typeof(SxfAccessLib.SfigorgStruct));
                    ReportProgress();
                    // An excluded name produces no block, and the feature loop for that assembly
                    // is not run.
                    if (!IsExcludedBlockName(org.name))
                    {
                        i = 0;
                        // Uses the same uniqueness scheme with the assembly's own name: a second
                        // symbol named ARROW becomes ARROW[0].
                        tname = org.name;
                        while (block_container.Contains(tname))
                            tname = string.Format("{0}[{1}]", org.name, i++);
                        var rDBlock = (Brimeto.Vce.Core.Components.BlockView)block_container.Add(typeof(Brimeto.Vce.Core.Components.BlockView).GUID);
                        rDBlock.Name = tname;
                        rDBlock.Origin = new Brimeto.Vce.Geometry.Point3D(0, 0, 0);
                        // Keyed by the original org.name rather than the possibly suffixed tname,
                        // and stores the flag with the block serial number.
                        hatchStyleDicTableForRead.Add(org.name, new BlockTableData(org.flag, rDBlock.SerialNumber));
                        do
                        {
                            var feature_name = new StringBuilder(256);
                            if (SxfAccessLib.SxfAccess_ReadNextFeature(
                                    pSxf_, feature_name, out IntPtr sfaAttributeInfoForRead31, out eof
                                ) >= 0)
                            {
                                ReportProgress();
                                // Unlike curve features, symbol features pass
                                // settings.ConvertToHALByLayer through.
                                FindHAL_Assemble(pSxf_,
                                                 SxfAccessLib.ST_SfigOrg, feature_name.ToString(), sfaAttributeInfoForRead31,
                                                 rDBlock,
                                                 settings.ConvertToHALByLayer);
                            }
                        }
                        while (!eof);
                    }
                }
            }
            while (!result);

            result = false;
            do
            {
                IntPtr ptrAssemblyName;
                if (SxfAccessLib.SxfAccess_ReadAssemblyName(
                        pSxf_, SxfAccessLib.ST_SheetOrg, out ptrAssemblyName, out result
                    ) >= 0)
                {
                    var org = (SxfAccessLib.SheetStruct)Marshal.PtrToStructure(
                               ptrAssemblyName, typeof(SxfAccessLib.SheetStruct));
                    ReportProgress();
                    do
                    {
                        var feature_name = new StringBuilder(256);
                        if (SxfAccessLib.SxfAccess_ReadNextFeature(
                                pSxf_, feature_name, out IntPtr sfaAttributeInfoForRead31, out eof
                            ) >= 0)
                        {
                            ReportProgress();
                            // Sheet features get no block of their own and go straight into
                            // raw_data.
                            FindHAL_Assemble(pSxf_,
                                             SxfAccessLib.ST_SheetOrg, feature_name.ToString(), sfaAttributeInfoForRead31,
                                             raw_data,
                                             settings.ConvertToHALByLayer);
                        }
                    }
                    while (!eof);
                }
            }
            while (!result);
            // Runs once, after all three passes, and only when by-layer conversion is on and there
            // are nodes to chain.
            if (settings.ConvertToHALByLayer && sfcHatchCompositeCurvesOfGenTableDefinitions.Count > 0)
                ArrangeRoadCenterByLayer();
        }
        /// <summary>
        /// Returns the serial numbers of layers matching settings.LayerPrefix plus
        /// settings.AlignmentLayerName. A name without * yields at most one serial, and none if no
        /// such layer exists.
        /// </summary>
        private List<uint> GetLayerUniqueIdBySettings()
        {
            var serial_list = new List<uint>();
            var target_layer = settings.LayerPrefix + settings.AlignmentLayerName;
            if (target_layer.Contains("*") || target_layer.Contains(".*"))
            {
                // Each * becomes .* and the whole pattern is anchored, so CL* turns into ^CL.*$,
                // which matches CL and CL_A but not XCL. Other characters are not escaped and keep
                // their regex meaning.
                var pattern = Regex.Replace(target_layer, @"[*]", @".*");
                pattern = String.Format(@"^{0}$", pattern);
                pattern = Regex.Replace(pattern, "", "");
                pattern = Regex.Replace(pattern, "", "");
                // Every layer in the project is tested against the pattern, so several serials can
                // be returned, in the collection's enumeration order.
                foreach (Brimeto.Vce.Core.Components.Layer layer in ((Brimeto.Vce.Core.Components.EntityContainerBase)(project.GetMemberContainer(
                        Brimeto.Vce.Interfaces.Client.MandatoryContainers.LayerContainer) as Brimeto.Vce.Core.Components.LayerCollection)))
                {
                    if (Regex.IsMatch(layer.Name, pattern))
                    {
                        var serial = GettingLayerSerialNumber(layer.Name, project);
                        serial_list.Add(serial);
                    }
                }
            }
            else
            {
                var serial = GettingLayerSerialNumber(target_layer, project);
                // GettingLayerSerialNumber returns 0 for an unknown layer, and that value is left
                // out.
                if (serial != 0)
                    serial_list.Add(serial);
            }
            return serial_list;
        }
        /// <summary>
        /// Consumes sfcHatchCompositeCurvesOfGenTableDefinitions completely. Each pass removes a
        /// seed node and every node Next links to it, so the outer loop ends when the list is empty
        /// and each node lands in exactly one group.
        /// </summary>
        private void ArrangeRoadCenterByLayer()
        {
            NodeData root;
            var _groups = new List<List<NodeData>>();
            while (sfcHatchCompositeCurvesOfGenTableDefinitions.Count > 0)
            {
                root = sfcHatchCompositeCurvesOfGenTableDefinitions.ElementAt(0);
                var _connections = new List<NodeData>() { root };
                sfcHatchCompositeCurvesOfGenTableDefinitions.Remove(root);

                NodeData _conn;
                NodeData _current = root;
                int _pos_idx;
                // Walks backward from the seed's start point, inserting each found node at the
                // current node's index, that is, in front of it. If seed B finds A, the group is
                // [A, B]; if A then finds Z, it is [Z, A, B].
                while ((_conn = Next(_current, sfcHatchCompositeCurvesOfGenTableDefinitions, true)) != null)
                {
                    _pos_idx = _connections.IndexOf(_current);
                    _current = _conn;
                    // Removing each found node before the next search keeps it from being matched
                    // again, which also stops the walk from cycling.
                    sfcHatchCompositeCurvesOfGenTableDefinitions.Remove(_conn);
                    _connections.Insert(_pos_idx, _conn);
                }
                _current = root;
                // Walks forward from the seed's end point, inserting each found node right after
                // the current one. Continuing the example, B finding C gives [Z, A, B, C].
                while ((_conn = Next(_current, sfcHatchCompositeCurvesOfGenTableDefinitions, false)) != null)
                {
                    _pos_idx = _connections.IndexOf(_current);
                    _current = _conn;
                    sfcHatchCompositeCurvesOfGenTableDefinitions.Remove(_conn);
                    _connections.Insert(_pos_idx + 1, _conn);
                }
                _groups.Add(_connections);
            }
            foreach(var connected in _groups)
            {
                // Each chain gets its own AlignmentRegisterer, created on the chain's first node,
                // and that node's start point is registered through AddStartPoint with 0 as the
                // first argument.
                AlignmentRegisterer registerer = null;
                foreach(var node in connected)
                {
                    if (registerer == null)
                    {
                        registerer = new AlignmentRegisterer();
                        registerer.CreateProfileView(project, RawDataBlock);
                        registerer.AddStartPoint(0, node.StartPoint);
                    }
                    // Node types other than the four handled here add nothing to the alignment.
                    switch (node.ObjType)
                    {
                        case NodeData.ObjectType.Line:
                            registerer.AddStraight(node.StartPoint, node.EndPoint);
                            break;
                        case NodeData.ObjectType.Polyline:
                            // A polyline is added as one straight per entry in nodes, in list
                            // order.
                            foreach(var _node in node.nodes)
                            {
                                registerer.AddStraight(_node.StartPoint, _node.EndPoint);
                            }
                                break;
                        case NodeData.ObjectType.Arc:
                            registerer.AddArc(node.Radius, node.StartPoint, node.EndPoint);
                            break;
                        case NodeData.ObjectType.Spiral:
                            registerer.AddSpiral(node.SRadius, node.ERadius, node.StartPoint, node.EndPoint);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Finds the node in _nodes that continues center at its start point (search_start_point
        /// true) or at its end point (false), or returns null. Only nodes with the same Layer and
        /// Color as center are candidates, and they are split by whether their start or their end
        /// touches the searched point.
        /// </summary>
        private static NodeData Next(NodeData center, List<NodeData> _nodes, bool search_start_point = true)
        {
            var p_source = search_start_point ? center.StartPoint : center.EndPoint;

            var compared_nodes_start = new List<NodeData>();
            var compared_nodes_end = new List<NodeData>();

            foreach (var compare_node in _nodes)
            {
                if (compare_node.Layer == center.Layer
                    && compare_node.Color == center.Color)
                {
                    var p_target_st = compare_node.StartPoint;
                    var p_target_ed = compare_node.EndPoint;

                    if (Point3D.IsDuplicate2D(ref p_source, ref p_target_st))
                        compared_nodes_start.Add(compare_node);
                    if (Point3D.IsDuplicate2D(ref p_source, ref p_target_ed))
                        compared_nodes_end.Add(compare_node);
                }
            }
            // Without an exact 2D match, the tolerance grows by a factor of 48: first 0.09 × 48 =
            // 4.32, then, if nothing is found, 4.32 × 48 = 207.36, after which the >= 49 check
            // stops the loop. _range stays 0.09 when exact matches exist, and whatever value it
            // reaches is reused below for the neighbour's own widened search.
            double _range = 0.09;
            while (compared_nodes_start.Count == 0 && compared_nodes_end.Count == 0)
            {
                _range *= 48.0;
                foreach (var compare_node in _nodes)
                {

                    if (compare_node.Layer == center.Layer
                    && compare_node.Color == center.Color)
                    {
                        var p_target_st = compare_node.StartPoint;
                        var p_target_ed = compare_node.EndPoint;

                        var _dist_p1 = Brimeto.Vce.Geometry.Line2D.Length(ref p_source, ref p_target_st);
                        var _dist_p2 = Brimeto.Vce.Geometry.Line2D.Length(ref p_source, ref p_target_ed);

                        if (_dist_p1 < _range)
                            compared_nodes_start.Add(compare_node);
                        if (_dist_p2 < _range)
                            compared_nodes_end.Add(compare_node);
                    }
                }
                if (_range >= 49.0)
                    break;
            }
            // Verify picks a candidate from each list and reports a range for it. If both lists
            // give one, the start-side node is kept only when its range is strictly smaller, so a
            // tie goes to the end-side node.
            var p_next_start = Verify(center, compared_nodes_start, out double _range_st, search_start_point, search_start_point);
            var p_next_end = Verify(center, compared_nodes_end, out double _range_ed, search_start_point, !search_start_point);
            if (p_next_start != null && p_next_end != null)
            {
                if (_range_st < _range_ed)
                    p_next_end = null;
                else
                    p_next_start = null;
            }
            // The chosen node's start point touches center. Before it is accepted, the other nodes
            // meeting that same point are gathered, exact matches first and then within _range, to
            // see whether another node competes for the junction. When called from
            // ArrangeRoadCenterByLayer, center has already been removed from _nodes, so it is not
            // among them.
            if (p_next_start != null)
            {
                var _next_start = new List<NodeData>();
                var _next_end = new List<NodeData>();
                var _next_start_target_st = p_next_start.StartPoint;
                foreach (var _node in _nodes)
                {
                    if (_node == p_next_start) continue;
                    if (_node.Layer != p_next_start.Layer) continue;
                    if (_node.Color != p_next_start.Color) continue;

                    var _comp_p_st = _node.StartPoint;
                    var _comp_p_ed = _node.EndPoint;

                    if (Point3D.IsDuplicate2D(ref _next_start_target_st, ref _comp_p_st))
                        _next_start.Add(_node);
                    if (Point3D.IsDuplicate2D(ref _next_start_target_st, ref _comp_p_ed))
                        _next_end.Add(_node);
                }
                if (_next_start.Count == 0 && _next_end.Count == 0)
                {
                    foreach (var _node in _nodes)
                    {
                        if (_node == p_next_start) continue;
                        if (_node.Layer != p_next_start.Layer) continue;
                        if (_node.Color != p_next_start.Color) continue;

                        var _comp_p_st = _node.StartPoint;
                        var _comp_p_ed = _node.EndPoint;

                        var _dist_p1 = Brimeto.Vce.Geometry.Line2D.Length(ref _next_start_target_st, ref _comp_p_st);
                        var _dist_p2 = Brimeto.Vce.Geometry.Line2D.Length(ref _next_start_target_st, ref _comp_p_ed);
                        if (_dist_p1 < _range)
                            _next_start.Add(_node);
                        if (_dist_p2 < _range)
                            _next_end.Add(_node);
                    }
                }
                var _a = Verify(p_next_start, _next_start, out double _range_, true, true);
                var _o = Verify(p_next_start, _next_end, out double _range__, true, false);
                if (_a != null && _o != null)
                {
                    if (_range_ < _range__)
                        _o = null;
                    else
                        _a = null;
                }

                // If a competing node scores a smaller range at that junction than center did, the
                // link is refused. Returning null ends the walk in that direction, so a branch
                // point breaks the chain instead of one side being picked.
                if (_a != null && _range_ < _range_st) return null;
                if (_o != null && _range__ < _range_st) return null;
                // TurnOver is called when searching from center's start point, the case where the
                // two nodes meet start to start.
                if (search_start_point)
                    p_next_start.TurnOver();

                return p_next_start;
            }
            // Mirrors the branch above for a node whose end point touches center, checking for
            // competitors at that end point.
            if (p_next_end != null)
            {
                var _nears_st = new List<NodeData>();
                var _nears_ed = new List<NodeData>();
                var _next_end_target_st = p_next_end.EndPoint;
                foreach (var _node in _nodes)
                {
                    if (_node == p_next_end) continue;
                    if (_node.Layer != p_next_end.Layer) continue;
                    if (_node.Color != p_next_end.Color) continue;

                    var _comp_p_st = _node.StartPoint;
                    var _comp_p_ed = _node.EndPoint;

                    if (Point3D.IsDuplicate2D(ref _next_end_target_st, ref _comp_p_st))
                        _nears_st.Add(_node);
                    if (Point3D.IsDuplicate2D(ref _next_end_target_st, ref _comp_p_ed))
                        _nears_ed.Add(_node);
                }
                if (_nears_st.Count == 0 && _nears_ed.Count == 0)
                {
                    foreach (var _node in _nodes)
                    {
                        if (_node == p_next_end) continue;
                        if (_node.Layer != p_next_end.Layer) continue;
                        if (_node.Color != p_next_end.Color) continue;

                        var _comp_p_st = _node.StartPoint;
                        var _comp_p_ed = _node.EndPoint;

                        var _dist_p1 = Brimeto.Vce.Geometry.Line2D.Length(ref _next_end_target_st, ref _comp_p_st);
                        var _dist_p2 = Brimeto.Vce.Geometry.Line2D.Length(ref _next_end_target_st, ref _comp_p_ed);
                        if (_dist_p1 < _range)
                            _nears_st.Add(_node);
                        if (_dist_p2 < _range)
                            _nears_ed.Add(_node);
                    }
                }
                var _a = Verify(p_next_end, _nears_st, out double _range_, false, false);
                var _o = Verify(p_next_end, _nears_ed, out double _range__, false, true);
                if (_a != null && _o != null)
                {
                    if (_range_ < _range__)
                        _o = null;
                    else
                        _a = null;
                }

                if (_a != null && _range_ < _range_ed) return null;
                if (_o != null && _range__ < _range_ed) return null;

                // Here TurnOver is called when searching from center's end point, the case where
                // the nodes meet end to end.
                if (!search_start_point)
                    p_next_end.TurnOver();
                return p_next_end;
            }
            // Reached when Verify returned null for both candidate lists.
            return null;
        }
    }
}
