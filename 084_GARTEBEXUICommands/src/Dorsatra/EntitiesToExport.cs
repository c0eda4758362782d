/*
 * Filters a set of snap-ins down to those that match the output object types chosen in an export
 * setting, and holds the kept items as a list. Construction stores the project, works out which
 * layer serials are allowed, builds one predicate per requested output type, then walks the input.
 * An item is kept when any predicate accepts it. The CAD point, line and text checks also require
 * a view member's layer to be among the allowed serials.
 */
#nullable disable
extern alias cad;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.UI.Commands.Dorsatra;
using Brimeto.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Layer = Brimeto.Vce.Core.Components.Layer;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.ViewModel;
using Brimeto.Vce.ViewModel.ExternalObject;
using Brimeto.Vce.ViewModel.PointCloudModule;
using Brimeto.Vce.Wpf;
using Brimeto.Vis.UI.Core;

namespace GARTEBEX.UI.Commands.Dorsatra;

public class EntitiesToExport : List<ISnapIn>, IDisposable, ICollectionOfEntities, ICollection, IEnumerable
{
    /// <summary>
    /// Source of the layer container read when the allowed layer serials are worked out.
    /// </summary>
    private Project _project;

    /// <summary>
    /// One check per requested output type. An empty list keeps nothing, because Any over no
    /// predicates is false.
    /// </summary>
    private List<Func<ISnapIn, bool>> _preds;

    /// <summary>
    /// Layer serial numbers an item may sit on to pass IsValidLayer.
    /// </summary>
    private IReadOnlyList<uint> _validLayerSerial;

    public EntitiesToExport(Project project, ICollectionOfEntities snapIns, ExportDorsatraSetting setting)
    {
        SetItems(project, snapIns, setting);
    }

    public EntitiesToExport(Project project, IEnumerable<ISnapIn> snapIns, ExportDorsatraSetting setting)
    {
        SetItems(project, snapIns, setting);
    }

    // Called from constructors
    private void SetItems(Project project, IEnumerable snapIns, ExportDorsatraSetting setting)
    {
        // The layer serials must be set before SetEntities runs, because the CAD predicates read
        // them while the input is filtered.
        _project = project;
        SetPredicateAndValidlayerSerial(setting);
        _preds = GetPredicates(setting);
        SetEntities(snapIns);
    }

    private void SetPredicateAndValidlayerSerial(ExportDorsatraSetting setting)
    {
        if (null == _project)
        {
            return;
        }

        LayerCollection container = (LayerCollection)_project.GetMemberContainer(MandatoryContainers.Layers);

        // With layer selection off, every layer in the project is allowed. With it on, the setting
        // picks the subset from the same container.
        if (!setting.SelectUseLayer)
        {
            _validLayerSerial = container.List<Layer>().Select(x => x.SerialNumber).ToList();
        }
        else
        {
            _validLayerSerial = setting.GetValidLayerSerial(container);
        }

        _preds = GetPredicates(setting);
    }

    private List<Func<ISnapIn, bool>> GetPredicates(ExportDorsatraSetting setting)
    {
        List<Func<ISnapIn, bool>> list = new List<Func<ISnapIn, bool>>();
        // OrthoImage and PointCloud map to the same region check. Choosing both adds it twice,
        // which changes nothing since one match is enough.
        foreach (OutputObjectType outputObjectType in setting.OutputObjectTypes)
        {
            switch (outputObjectType)
            {
                case OutputObjectType.CADPoint:
                    list.Add(IsValidPoint);
                    break;
                case OutputObjectType.CADLine:
                    list.Add(IsValidLine);
                    break;
                case OutputObjectType.CADText:
                    list.Add(IsValidText);
                    break;
                case OutputObjectType.Point:
                    list.Add(IsValidSurveyPoint);
                    break;
                case OutputObjectType.Alignment:
                    list.Add(IsValidAlignment);
                    break;
                case OutputObjectType.Surface:
                    list.Add(IsValidSurface);
                    break;
                case OutputObjectType.OrthoImage:
                case OutputObjectType.PointCloud:
                    list.Add(IsValidPointCloudRegion);
                    break;
            }
        }

        return list;
    }

    internal void SetEntities(IEnumerable snapIns)
    {
        // Each element is cast to ISnapIn, so an element of another type throws
        // InvalidCastException. An item listed twice in the input is added twice.
        foreach (ISnapIn s in snapIns)
        {
            // A contours container is never added itself. Each of its members is tested and kept
            // on its own.
            if (s is Model3DContours model3DContours)
            {
                foreach (ISnapIn item in model3DContours)
                {
                    if (_preds.Any((Func<ISnapIn, bool> _f) => _f(item)))
                    {
                        Add(item);
                    }
                }
            }
            else if (_preds.Any((Func<ISnapIn, bool> _f) => _f(s)))
            {
                Add(s);
            }
        }
    }

    private bool IsValidLayer(ISnapIn snapIn)
    {
        // Items that are not view members carry no layer and always pass.
        if (snapIn is IViewMember viewMember && !_validLayerSerial.Contains(viewMember.Layer))
        {
            return false;
        }

        return true;
    }


    public void Dispose()
    {
    }

    private bool IsValidPoint(ISnapIn snapIn)
    {
        // A coordinates point is also accepted here, but only with the layer check. If Point
        // output is chosen too, IsValidSurveyPoint keeps it regardless of layer.
        if (snapIn is cad::Brimeto.Vce.ForeignCad.Point || snapIn is Brimeto.Vce.ForeignCad.BlockReference ||
            snapIn is Brimeto.Vce.Coordinates.Point)
        {
            return IsValidLayer(snapIn);
        }

        return false;
    }

    private bool IsValidLine(ISnapIn snapIn)
    {
        if (snapIn is Brimeto.Vce.ForeignCad.Line || snapIn is Brimeto.Vce.ForeignCad.Arc ||
            snapIn is Brimeto.Vce.ForeignCad.Circle || snapIn is Brimeto.Vce.ForeignCad.PolyLine ||
            snapIn is Brimeto.Vce.ForeignCad.Poly3D || snapIn is Brimeto.Vce.ForeignCad.Hatch ||
            snapIn is Brimeto.Vce.ForeignCad.DrapedLine || snapIn is Brimeto.Vce.Alignment.Linestring.Linestring ||
            snapIn is Model3DQuickContours)
        {
            return IsValidLayer(snapIn);
        }

        return false;
    }

    private bool IsValidText(ISnapIn snapIn)
    {
        if (snapIn is Brimeto.Vce.ForeignCad.Text || snapIn is Brimeto.Vce.ForeignCad.MText)
        {
            return IsValidLayer(snapIn);
        }

        return false;
    }

    private bool IsValidSurveyPoint(ISnapIn snapIn)
    {
        // No layer check, so survey points on excluded layers are still exported.
        if (snapIn is Brimeto.Vce.Coordinates.Point)
        {
            return true;
        }

        return false;
    }

    private bool IsValidAlignment(ISnapIn snapIn)
    {
        return snapIn is Brimeto.Vce.Alignment.ProfileView;
    }

    private bool IsValidSurface(ISnapIn snapIn)
    {
        // An exact type match, so classes derived from Model3D fail this check.
        if (typeof(Model3D) == snapIn.GetType())
        {
            Model3D model3D = snapIn as Model3D;
            // The surface must be constructed and have at least one triangle with material. For
            // example, a constructed model with zero such triangles is skipped.
            if (model3D.IsConstructed)
            {
                return model3D.NumberOfTrianglesWithMaterial > 0;
            }

            return false;
        }

        return false;
    }

    private bool IsValidPointCloudRegion(ISnapIn snapIn)
    {
        if (snapIn is IPointCloudRegion pointCloudRegion)
        {
            // Regions whose integration holds no points are left out.
            return pointCloudRegion.Integration.PointCount > 0;
        }

        return false;
    }

    /// <summary>
    /// True when nothing passed the filters.
    /// </summary>
    public bool Empty => !this.Any();

    public bool Contains(uint serial)
    {
        // A linear scan by serial number over the kept items.
        return this.Any((ISnapIn a) => a.SerialNumber == serial);
    }
}
