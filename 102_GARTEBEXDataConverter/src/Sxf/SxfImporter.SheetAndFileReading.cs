/*
 * Reads an SXF drawing file through the native SxfAccessLib calls and decides where, and at what
 * scale, its contents land in the project. ReadSxfFile opens the file, then walks its assemblies
 * in three passes (kinds 3, 2, then 1), counting every assembly and successfully read feature into
 * importedSfcLayerId. The kind-2 pass fills hatchStyleDicTableForRead, which the kind-1 pass
 * reads, so the pass order matters. The first kind-1 assembly calls ImportSheet when no container
 * is chosen yet; that sets memberManagement, enabledHatchFill and pcaTransformMatrix, and a
 * matching sfig_locate_feature may later replace the matrix.
 */
using GARTEBEX.Data.Converter.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.PlanSet;
using df = GARTEBEX.Data.Converter.Sxf.SxfImporter.SfigFlag;

namespace GARTEBEX.Data.Converter.Sxf
{
    public partial class SxfImporter
    {
        /// <summary>
        /// Chooses the container for imported members: the world container by default, or a
        /// BasicSheet inside a named plan set when sheet import is configured. It then sets the
        /// scale matrix used for the imported coordinates.
        /// </summary>
        private void ImportSheet(string pFileName, SxfAccessLib.SheetStruct pSheet)
        {
            IMemberManagement memberManagement = this.project.GetMemberContainer(MandatoryContainers.Container_World);
            // Both conditions must hold; otherwise, or if the plan set container or sheet set
            // cannot be obtained, the world container is kept.
            if (this.settings.ImportAsSheet && !string.IsNullOrEmpty(this.settings.ImportDestinationPlanSetName))
            {
                PlanSetSheetViews planSets = PlanSetSheetView.GetPlanSetContainer(this.project);
                if (planSets != null)
                {
                    PlanSetSheetView planSet = null;
                    foreach (PlanSetSheetView view in planSets)
                    {
                        // The plan set name is matched case-insensitively, and the first match
                        // wins.
                        if (view != null && string.Compare(view.Name, this.settings.ImportDestinationPlanSetName, true) == 0)
                        {
                            planSet = view;
                            break;
                        }
                    }
                    if (planSet == null)
                    {
                        // No plan set with that name exists yet, so one is created and given the
                        // configured name.
                        planSet = (PlanSetSheetView)planSets.Add(typeof(PlanSetSheetView));
                        planSet.Name = this.settings.ImportDestinationPlanSetName;
                    }

                    // Only an orient value of 1 counts as landscape.
                    bool landscape = pSheet.orient == 1;
                    int width;
                    int height;
                    // Types 0 to 4 give fixed portrait sizes, from 841x1189 down to 210x297. Any
                    // other type takes its size from the sheet's own x and y and is never treated
                    // as landscape.
                    switch (pSheet.type)
                    {
                        case 0:
                            width = 841;
                            height = 1189;
                            break;
                        case 1:
                            width = 594;
                            height = 841;
                            break;
                        case 2:
                            width = 420;
                            height = 594;
                            break;
                        case 3:
                            width = 297;
                            height = 420;
                            break;
                        case 4:
                            width = 210;
                            height = 297;
                            break;
                        default:
                            width = pSheet.x;
                            height = pSheet.y;
                            landscape = false;
                            break;
                    }

                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(pFileName);
                    string text = !string.IsNullOrEmpty(Properties.Settings.Default.ImportASCustomSheetName) ? Properties.Settings.Default.ImportASCustomSheetName : pSheet.name;
                    // Landscape swaps the two numbers, so type 3 with orient 1 and name "S" gives
                    // "S_420x297"; in portrait it gives "S_297x420".
                    text = string.Format("{0}_{1}x{2}", text, landscape ? height : width, landscape ? width : height);

                    SheetSetBase sheetSetContainer = null;
                    foreach (ISnapIn snapIn in planSet)
                    {
                        SheetSetBase sheetSetBase = snapIn as SheetSetBase;
                        // Unlike the plan set lookup, the sheet set name must match exactly,
                        // including case.
                        if (sheetSetBase != null && sheetSetBase.Name == text)
                        {
                            sheetSetContainer = sheetSetBase;
                            break;
                        }
                    }
                    if (sheetSetContainer == null)
                    {
                        List<object> list = new List<object>();
                        // The sizes are scaled by 0.001, so 420 becomes 0.42. No extra creation
                        // arguments are passed.
                        sheetSetContainer = SheetSetType.Custom.CreateSheetSet(planSet, text, width * 0.001, height * 0.001, landscape, list.ToArray());
                    }
                    if (sheetSetContainer != null)
                    {
                        BasicSheet basicSheet = sheetSetContainer.Add(typeof(BasicSheet)) as BasicSheet;
                        if (basicSheet != null)
                        {
                            basicSheet.Name = fileNameWithoutExtension;
                            // The new sheet replaces the world container as the import target.
                            memberManagement = basicSheet;
                        }
                    }
                }
            }

            // Hatch fill is enabled only when the chosen container is a WorldView; the scale
            // depends on the same test.
            this.enabledHatchFill = memberManagement is WorldView;
            this.memberManagement = memberManagement;
            if (this.enabledHatchFill)
            {
                // The plot scale is folded into the x and y factors, so a PlotScale of 100 gives
                // 0.1. Z is left at 1.
                double scale = (memberManagement as WorldView).PlotScale * 0.001;
                this.pcaTransformMatrix = new Matrix4D(scale, scale, 1.0);
                return;
            }
            // For non-WorldView containers, x and y are only scaled by 0.001.
            this.pcaTransformMatrix = new Matrix4D(0.001, 0.001, 1.0);
        }

        /// <summary>
        /// Returns true once all three passes finish; every failure case throws instead. The file
        /// is closed in all cases.
        /// </summary>
        private bool ReadSxfFile(IntPtr pFile, string pFileName)
        {
            int fileType = SxfImporter.SxfExtnNo(pFileName);
            // SxfExtnNo must classify the file name as kind 1 or 2; that kind is then passed on to
            // the open call.
            if (fileType != 1 && fileType != 2)
            {
                throw new ImportException(string.Format(AssemblyContext.GetResourceString("SxfUnsupportedFile", true), pFileName));
            }
            this.UpdateProgress(AssemblyContext.GetResourceString("SxfReadingFile", true), 13, 0);

            // Four large buffers are handed to the open call for it to fill; their contents are
            // not read afterwards.
            StringBuilder stringBuilder = new StringBuilder(10000);
            StringBuilder stringBuilder2 = new StringBuilder(10000);
            StringBuilder stringBuilder3 = new StringBuilder(10000);
            StringBuilder stringBuilder4 = new StringBuilder(10000);
            // Any nonzero return from the open call is treated as failure. It throws before the
            // try block, so no close call is made here.
            if (SxfAccessLib.SxfAccess_OpenFile(pFile, pFileName, 0, 0.01, 0.001, 0.0001, 2, fileType, stringBuilder, stringBuilder2, stringBuilder3, stringBuilder4) != 0)
            {
                throw new ImportException(string.Format(AssemblyContext.GetResourceString("SxfOpenFileFailed", true), pFileName));
            }

            bool result;
            try
            {
                // First pass, assembly kind 3: the assemblies and their features are only read
                // through and counted.
                bool endOfAssemblies = false;
                while (!endOfAssemblies)
                {
                    IntPtr assembly;
                    if (SxfAccessLib.SxfAccess_ReadAssemblyName(pFile, 3, out assembly, out endOfAssemblies) >= 0)
                    {
                        // Each assembly and each successfully read feature advances the counter,
                        // across all three passes.
                        this.importedSfcLayerId += 1;
                        bool endOfFeatures = false;
                        while (!endOfFeatures)
                        {
                            StringBuilder featureName = new StringBuilder(256);
                            IntPtr feature;
                            if (SxfAccessLib.SxfAccess_ReadNextFeature(pFile, featureName, out feature, out endOfFeatures) >= 0)
                            {
                                this.importedSfcLayerId += 1;
                            }
                        }
                    }
                }

                // Second pass, assembly kind 2: records hatch styles for the third pass to look
                // up.
                endOfAssemblies = false;
                while (!endOfAssemblies)
                {
                    IntPtr assembly;
                    if (SxfAccessLib.SxfAccess_ReadAssemblyName(pFile, 2, out assembly, out endOfAssemblies) >= 0)
                    {
                        SxfAccessLib.SfigorgStruct sfigorg = (SxfAccessLib.SfigorgStruct)Marshal.PtrToStructure(assembly, typeof(SxfAccessLib.SfigorgStruct));
                        this.importedSfcLayerId += 1;
                        // Only assemblies flagged 1 or 2 are stored, keyed by name, with a second
                        // field of 0.
                        if (sfigorg.flag == 1 || sfigorg.flag == 2)
                        {
                            this.hatchStyleDicTableForRead.Add(sfigorg.name, new df(sfigorg.flag, 0u));
                        }
                        bool endOfFeatures = false;
                        while (!endOfFeatures)
                        {
                            StringBuilder featureName = new StringBuilder(256);
                            IntPtr feature;
                            if (SxfAccessLib.SxfAccess_ReadNextFeature(pFile, featureName, out feature, out endOfFeatures) >= 0)
                            {
                                this.importedSfcLayerId += 1;
                            }
                        }
                    }
                }

                // Third pass, assembly kind 1: sheet assemblies.
                endOfAssemblies = false;
                while (!endOfAssemblies)
                {
                    IntPtr assembly;
                    if (SxfAccessLib.SxfAccess_ReadAssemblyName(pFile, 1, out assembly, out endOfAssemblies) >= 0)
                    {
                        this.importedSfcLayerId += 1;
                        // Only the first sheet assembly picks the target container, because
                        // ImportSheet then sets memberManagement.
                        if (this.memberManagement == null)
                        {
                            SxfAccessLib.SheetStruct sheet = (SxfAccessLib.SheetStruct)Marshal.PtrToStructure(assembly, typeof(SxfAccessLib.SheetStruct));
                            this.ImportSheet(pFileName, sheet);
                        }
                        bool endOfFeatures = false;
                        while (!endOfFeatures)
                        {
                            StringBuilder featureName = new StringBuilder(256);
                            IntPtr feature;
                            if (SxfAccessLib.SxfAccess_ReadNextFeature(pFile, featureName, out feature, out endOfFeatures) < 0)
                            {
                                continue;
                            }
                            this.importedSfcLayerId += 1;
                            // Features are examined further only when hatch fill is on and the
                            // feature name is exactly "sfig_locate_feature"; all others are
                            // skipped after being counted.
                            if (!this.enabledHatchFill || string.Compare(featureName.ToString(), "sfig_locate_feature") != 0)
                            {
                                continue;
                            }
                            SxfAccessLib.SfiglocStruct sfigloc = (SxfAccessLib.SfiglocStruct)Marshal.PtrToStructure(feature, typeof(SxfAccessLib.SfiglocStruct));
                            // The located name must have been recorded as a flag 1 or 2 entry in
                            // the second pass.
                            if (!this.hatchStyleDicTableForRead.ContainsKey(sfigloc.name))
                            {
                                continue;
                            }
                            df sfig = this.hatchStyleDicTableForRead[sfigloc.name];
                            // Only the first qualifying locate feature is used: once
                            // exportedSfcLayerDescription holds its name, later ones leave the
                            // matrix alone.
                            if ((sfig.sfigFlag == 1 || sfig.sfigFlag == 2) && this.exportedSfcLayerDescription.Length == 0)
                            {
                                this.exportedSfcLayerDescription = sfigloc.name;
                                Matrix4D translation = new Matrix4D(new Vector3D(-sfigloc.x, -sfigloc.y, 0.0));
                                Matrix4D rotation = new Matrix4D();
                                rotation.UnitRotationZ(-sfigloc.angle);
                                Matrix4D ratio = new Matrix4D(1.0 / sfigloc.ratio_x, 1.0 / sfigloc.ratio_y, 1.0);
                                Matrix4D units = new Matrix4D(0.001, 0.001, 1.0);
                                // Translation, rotation and inverse ratio are multiplied in this
                                // order. Scaling by 0.001 then replaces the PlotScale-based matrix
                                // set by ImportSheet.
                                Matrix4D placement = Matrix4D.Multiply(Matrix4D.Multiply(translation, rotation), ratio);
                                this.pcaTransformMatrix = Matrix4D.Multiply(placement, units);
                            }
                        }
                    }
                }
                result = true;
            }
            finally
            {
                // The table is cleared even when an exception is thrown, so hatch names from one
                // file never carry over into the next read.
                this.hatchStyleDicTableForRead.Clear();
                SxfAccessLib.SxfAccess_CloseFile(pFile);
            }
            return result;
        }
    }
}
