/*
 * Reports the cut material, fill material and area of the template end area under the cursor in a
 * corridor template-area view. ComputeLabeledValues asks the view for its end areas and takes the
 * first one whose boundary contains the cursor. It then returns label and value pairs, naming
 * materials through DecodeMaterial_Int and, for other ids, the project's concordance. Any other
 * view, an empty result or a cursor outside every area gives an empty array.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Gem.RoadGraphics;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Core.Components.View;

namespace Brimeto.Sdk.UI
{
    public class EndAreaComputer : IComputation
    {
        private static readonly string kItemText = ControllerStrings.EndArea_Computer_ItemText;
        public string ItemText => kItemText;

        /// <summary>
        /// A mouse move has occurred since the previous Update. The property specified
        /// by key has changed and might affect the return value of ComputeLabeledValues.
        /// </summary>
        public bool PropertyChanged(System.Collections.IDictionary properties,
            int key)
        {
            // Always true, so the values are recomputed on every update whichever property
            // changed.
            return true;
        }

        /// <summary>
        /// Position in the list relative to other IComputation objects
        /// </summary>
        public int RelativeOrder
        { get { return 59; } }

        public string[] ComputeLabeledValues(System.Collections.IDictionary properties, Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor sendingView, Brimeto.Vce.Geometry.Point3D viewContainerPosition, ICoordinateSystemDefinition coordinateSystemDefinition)
        {
            List<string> vData = new List<string>();

            ICorridorTemplateAreas templateAreaView = sendingView as ICorridorTemplateAreas;
            if (templateAreaView != null)
            {
                List<ITemplateArea> templareAreas = templateAreaView.GetEndAreas(out bool logging);
                if (templareAreas != null)
                {
                    ITemplateArea templateArea = null;
                    // Takes the first area whose boundary reports the cursor as a Face; any other
                    // result skips the area, and areas after the first match are never examined.
                    foreach (ITemplateArea area in templareAreas)
                    {
                        if (area.Boundary.PointInPolyseg(viewContainerPosition) == Primitive.Face)
                        {
                            templateArea = area;
                            break;
                        }
                    }

                    if (templateArea != null)
                    {
                        Project activeProject = templateAreaView.GetProject;
                        // A zero cut or fill id means none, so its pair is left out; the result
                        // holds 2, 4 or 6 strings in label, value order. For example, cut 5 and
                        // fill 0 give the cut label, its name, the area label and the area.
                        if (templateArea.CutMaterial != 0)
                        {
                            vData.Add(ControllerStrings.CoordScroll_CutMaterial_Label);
                            vData.Add(DecodeMaterial_Int(templateArea.CutMaterial, activeProject));
                        }
                        if (templateArea.FillMaterial != 0)
                        {
                            vData.Add(ControllerStrings.CoordScroll_FillMaterial_Label);
                            vData.Add(DecodeMaterial_Int(templateArea.FillMaterial, activeProject));
                        }
                        vData.Add(ControllerStrings.CoordScroll_Area_Label);
                        vData.Add((templateAreaView).FormatArea(activeProject, templateArea.Area));
                    }
                }
            }

            return vData.ToArray();
        }

        private string DecodeMaterial(UInt32 materialId, Project activeProject)
        {
            // A lookup result that is not a MaterialBase, including none at all, falls back to the
            // undefined-material name.
            MaterialBase material = activeProject.Concordance.Lookup(materialId) as MaterialBase;
            string strMaterial = ControllerStrings.CoordScroll_UndefinedMaterial_Name;
            if (material != null)
            {
                strMaterial = material.Name;
            }
            return strMaterial;
        }

        private string DecodeMaterial_Int(UInt32 iMaterial, Project activeProject)
        {
            // Ids 1 and 2 map to the undefined name and 3 to the default subgrade without any
            // lookup. The cast turns ids above int.MaxValue negative, e.g. 4294967295 becomes -1,
            // which falls to the default branch and is looked up with the original unsigned id.
            switch ((int)iMaterial)
            {
                case 1:
                case 2:
                    {
                        return ControllerStrings.CoordScroll_UndefinedMaterial_Name;
                    }
                case 3:
                    {
                        return ControllerStrings.CoordScroll_DefaultSubgrade_Name;
                    }
                default:
                    {
                        return DecodeMaterial(iMaterial, activeProject);
                    }
            }
        }

        /// <summary>
        /// This computer keeps no per-cursor state either, so leaving needs no cleanup.
        /// </summary>
        public void MouseLeft()
        {
        }
    }
}
