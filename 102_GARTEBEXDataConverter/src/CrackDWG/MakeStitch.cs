/*
 * Stitches several ortho images into one. The constructor derives two in-plane axes from a plane
 * matrix and projects each input image's four corner points onto them. This grows a shared
 * bounding box in those 2D cut coordinates while each image's placement and pixel scale are stored
 * as OrthoData. Make then sizes a GrpUtl canvas from that box at the first image's resolution,
 * draws every image into it, and saves the result as a JPEG under a free name in the project
 * folder. It registers the result as a new OrthoReferencedImage whose corners are the box corners
 * mapped back to 3D, handed out through the constructor's ref parameter, or null when a check
 * fails.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Core.Components;

using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Data.DWG;

namespace GARTEBEX.Data.Converter.CrackDWG
{
    public class MakeStitch
    {
        public const string PngCommentkey = "/tEXt/Comment";

        public const string MeasureCracksDataPath = "MeasureCracks";
        /// <summary>
        /// Own copy of the caller's list, so later changes to the caller's list do not affect
        /// stitching.
        /// </summary>
        private List<OrthoReferencedImage> m_oriCollection;
        private List<OrthoData> m_OrthoDatas;
        private GrpUtl m_MakeStitchGrp;
        private Project m_project;
        private Vector3D xAxis, yAxis, zAxis;
        private ShowProgressDelegate dwgExportEvent;

        /// <summary>
        /// Bounding box of every projected corner in cut coordinates; NaN means no corner has been
        /// seen yet, which RefreshMinVal and RefreshMaxVal treat as unset.
        /// </summary>
        private double MinXcut = double.NaN;
        private double MaxXcut = double.NaN;
        private double MinYcut = double.NaN;
        private double MaxYcut = double.NaN;
        /// <summary>
        /// Pixels per unit of the first image processed; every later image and the final canvas are
        /// scaled to this resolution.
        /// </summary>
        private double Cut2pixW = double.NaN;
        private double Cut2pixH = double.NaN;

        public MakeStitch(List<OrthoReferencedImage> oriCollection, Matrix4D plane, ShowProgressDelegate dwgExportEvent, Project project, ref OrthoReferencedImage ori)
        {
            m_oriCollection = new List<OrthoReferencedImage>(oriCollection);
            m_OrthoDatas = new List<OrthoData>();
            this.m_project = project;

            this.dwgExportEvent = dwgExportEvent;
            // Rows 0 and 2 are normalized to unit length; zAxis is their cross product and,
            // together with yAxis, spans the 2D cut coordinates used by Cut2Svy.
            yAxis = plane.Row(0) / plane.Row(0).Length;
            xAxis = plane.Row(2) / plane.Row(2).Length;
            zAxis = Vector3D.CrossProduct(ref xAxis, ref yAxis);

            // Cut-coordinate data and the bounding box must exist for all images before Make can
            // size the canvas, so the checks run first.
            if (!CheckCut())
            {
                ori = null;
                return;
            }

            ori = Make();
        }



        private double Distance(Point3D a, Point3D b)
        {
            return Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y) + (b.Z - a.Z) * (b.Z - a.Z));
        }

        private bool CheckCut()
        {
            foreach (OrthoReferencedImage ori in m_oriCollection)
            {
                if (!CheckCut(ori))
                {
                    return false;
                }
            }
            return true;
        }

        private bool CheckCut(OrthoReferencedImage ori)
        {
            // The stream is disposed only after the image in the inner finally, because an image
            // made by Image.FromStream needs its stream open while it lives.
            FileStream fs = File.OpenRead(ori.FileProperties.FullName);//System.Drawing.Image.FromFile can't closed
            try
            {
                Image img = Image.FromStream(fs, false, false);
                try
                {
                    OrthoData data;

                    // Each grid corner is reduced to 2D cut coordinates and widens the shared
                    // bounding box.
                    Point3D ULcut = Cut2Svy(ori.UpperLeftGrid.ToArray());
                    Point3D URcut = Cut2Svy(ori.UpperRightGrid.ToArray());
                    Point3D LRcut = Cut2Svy(ori.LowerRightGrid.ToArray());
                    Point3D LLcut = Cut2Svy(ori.LowerLeftGrid.ToArray());
                    {
                        RefreshMinMaxCut(ULcut);
                        RefreshMinMaxCut(URcut);
                        RefreshMinMaxCut(LRcut);
                        RefreshMinMaxCut(LLcut);

                        {
                            data = new OrthoData();

                            data.PngFileName = ori.FileProperties.FullName;//fullfilename
                            // draw0 is the upper-left corner; with URcut and LLcut it fixes the
                            // parallelogram that GrpUtl draws this image into.
                            data.draw0 = ULcut;
                            data.URcut = URcut;
                            data.LLcut = LLcut;
                        }

                        double imgWidth = Distance(ori.UpperLeftGrid, ori.UpperRightGrid);
                        double imgHeight = Distance(ori.UpperLeftGrid, ori.LowerLeftGrid);

                        // Native pixels per unit, e.g. a 1000-pixel-wide image whose upper corners
                        // are 2 units apart gives 500. These locals shadow the fields of the same
                        // name.
                        double Cut2pixW = img.Width / imgWidth;
                        double Cut2pixH = img.Height / imgHeight;

                        Point3D ULsvy = Cut2Svy(ULcut.X, ULcut.Y);
                        Point3D URsvy = Cut2Svy(URcut.X, URcut.Y);
                        Point3D LLsvy = Cut2Svy(LLcut.X, LLcut.Y);

                        double SvyWidth = Distance(ULsvy, URsvy);
                        double SvyHeight = Distance(ULsvy, LLsvy);

                        double CutWidth = Distance(ULcut, URcut);
                        double CutHeight = Distance(ULcut, LLcut);

                        // Once the fields hold the first image's scale, the in-plane width is
                        // converted with that scale instead, so all images share one resolution.
                        // Dividing by the cut-coordinate width then gives pixels per cut unit for
                        // drawing.
                        double pixWidth = SvyWidth * Cut2pixW;
                        double pixHeight = SvyHeight * Cut2pixH;
                        if (!double.IsNaN(this.Cut2pixW)) pixWidth = SvyWidth * this.Cut2pixW;
                        if (!double.IsNaN(this.Cut2pixH)) pixHeight = SvyHeight * this.Cut2pixH;

                        data.Cut2pixW = pixWidth / CutWidth;
                        data.Cut2pixH = pixHeight / CutHeight;

                        // Only the first image sets the shared scale; later images leave it
                        // untouched.
                        if (double.IsNaN(this.Cut2pixW)) this.Cut2pixW = Cut2pixW;
                        if (double.IsNaN(this.Cut2pixH)) this.Cut2pixH = Cut2pixH;

                        m_OrthoDatas.Add(data);
                    }
                }
                finally
                {
                    if (img != null) { img.Dispose(); }
                }
            }
            finally
            {
                if (fs != null) { fs.Dispose(); }
            }
            return true;
        }
        #region property with Cut2pix W H and NaN Process
        /// <summary>
        /// NaN marks an unset bound, so the first value is taken as is; after that only a smaller
        /// value replaces it.
        /// </summary>
        private void RefreshMinVal(ref double i, double j)
        {
            if (double.IsNaN(i))
            {
                i = j;
                return;
            }
            if (i > j) { i = j; }
        }

        private void RefreshMaxVal(ref double i, double j)
        {
            if (double.IsNaN(i))
            {
                i = j;
                return;
            }
            if (i < j) { i = j; }
        }

        private void RefreshMinMaxCut(Point3D j)
        {
            RefreshMinVal(ref MinXcut, j.X);
            RefreshMaxVal(ref MaxXcut, j.X);
            RefreshMinVal(ref MinYcut, j.Y);
            RefreshMaxVal(ref MaxYcut, j.Y);
        }
        /// <summary>
        /// Projects a 3D point onto yAxis and zAxis, giving cut X and Y with Z set to 0.
        /// </summary>
        private Point3D Cut2Svy(double[] c)
        {
            Vector3D temp = new Vector3D(c[0], c[1], c[2]);
            return new Point3D(Vector3D.DotProduct(ref yAxis, ref temp), Vector3D.DotProduct(ref zAxis, ref temp), 0);
        }
        /// <summary>
        /// Maps cut coordinates back into 3D as a combination of yAxis and zAxis.
        /// </summary>
        public Point3D Cut2Svy(double TarX, double TarY)
        {
            Vector3D Svy = TarX * yAxis + TarY * zAxis;
            return new Point3D(Svy.X, Svy.Y, Svy.Z);
        }

        #endregion

        public string GetMeasureCracksDataPath()
        {
            return MeasureCracksDataPath;
        }

        /// <summary>
        /// Tries names in the project folder, raising picno until a name does not exist, and
        /// returns the chosen name and full path through the ref parameters; picno wraps to 0 after
        /// 1000.
        /// </summary>
        public void UniqueFileName(string prefix, ref int picno, string tempFilename, ref string destinationFileName, ref string pathName)
        {
            string path = CracksFunction.GetProjectFolder(true);

            while (true)
            {
                destinationFileName = GetUniqueFilename(prefix, picno, tempFilename);
                pathName = Path.Combine(path, destinationFileName);

                if (File.Exists(pathName)) { }//UniqueFileName
                else { break; }

                picno++;

                if (picno > 1000)
                {
                    picno = 0;
                }
            }

        }
        /// <summary>
        /// E.g. prefix A, number 3 and tempFilename x give A.3.x.jpg.
        /// </summary>
        public string GetUniqueFilename(string prefix, int picNo, string tempFilename)
        {
            return string.Format("{0}.{1}.{2}.jpg", prefix, picNo, tempFilename);
        }

        public OrthoReferencedImage Make()
        {
            Point3D SvyLL, SvyUL, SvyUR, SvyLR;

            // The box corners are mapped back to 3D. Canvas size is their in-plane distance times
            // the first image's pixels per unit, e.g. 10 units wide at 500 gives 5000 pixels
            // before GrpUtl's size cap.
            SvyUL = Cut2Svy(MinXcut, MaxYcut);
            {
                SvyLL = Cut2Svy(MinXcut, MinYcut);
                SvyLR = Cut2Svy(MaxXcut, MinYcut);
            }

            SvyUR = Cut2Svy(MaxXcut, MaxYcut);

            double width = Math.Abs(Distance(SvyUL, SvyUR) * Cut2pixW);
            double height = Math.Abs(Distance(SvyUL, SvyLL) * Cut2pixH); ;
            int iWidth = (int)Math.Round(width, 0);
            int iHeight = (int)Math.Round(height, 0);

            #region ShowProgress
            int progressStep = m_OrthoDatas.Count / 5;
            if (progressStep > 100) { progressStep /= 5; }

            int padding = 0;
            int imagepadding = 0;
            #endregion



            m_MakeStitchGrp = new GrpUtl();
            // The canvas must be initialised before any image is drawn into it.
            m_MakeStitchGrp.m_MakeStitch = this;
            m_MakeStitchGrp.GrpBaseInit(iWidth, iHeight);

            foreach (OrthoData item in m_OrthoDatas)
            {
                // Images are reopened from the file names stored during the checks and disposed
                // before the next one, so only one source image is open at a time.
                FileStream fs = File.OpenRead(item.PngFileName);
                try
                {
                Image image = Image.FromStream(fs, false, false);
                try
                {
                    m_MakeStitchGrp.DrawGrpBase(image, item, SvyUL, MinXcut, MaxYcut);

                }
                finally
                {
                    if (image != null) { image.Dispose(); }
                }
                }
                finally
                {
                    if (fs != null) { fs.Dispose(); }
                }
                #region ShowProgress

                // A report fires when the post-incremented counter passes imagepadding, which then
                // advances by progressStep. With 20 images the step is 4 and reports come after
                // the 2nd, 6th, 10th, 14th and 18th images. Fewer than 5 images give a step of 0
                // and a report after every image from the 2nd.
                if (padding++ > imagepadding)
                {
                    imagepadding = imagepadding + progressStep;

                    //ShowProgress
                    if (dwgExportEvent != null)
                    {
                        dwgExportEvent("", m_OrthoDatas.Count, (int)(64 * padding));
                    }
                }
                #endregion
            }



            int picCounter = 0;
            string tempFilename = "";
            string destinationFileName = "";
            string pathName = "";
            // Picks a free file name, starting from number 0, before the canvas is written.
            UniqueFileName(AssemblyContext.GetResourceString("OrthoImage", true), ref picCounter, tempFilename, ref destinationFileName, ref pathName);

            m_MakeStitchGrp.SaveGrpFull(pathName);

            // The stitched image's corners are the box corners in 3D. Its pixel size is read from
            // the canvas, which is smaller than computed when GrpUtl capped it.
            OrthoReferencedImage ori = MakeStitchedSub(pathName, SvyUL, SvyLR, SvyUR, SvyLL);

            if (dwgExportEvent != null)
            {
                // The final report passes the number of images drawn.
                dwgExportEvent("", m_OrthoDatas.Count, (int)padding);
            }


            return ori;
        }

        //ULSvy,LRSvy,URSvy,LLSvy --y,y,x,x  --top,bottom,right,left
        public OrthoReferencedImage MakeStitchedSub(string targetFileName, Point3D SvyUL, Point3D SvyLR, Point3D SvyUR, Point3D SvyLL)
        {
            // A new raw-data entry is created in the project's container and filled in; both the
            // file name and the full name get the saved path.
            OrthoReferencedImage newOri = (OrthoReferencedImage)RawDataContainer.ProvideRawDataContainer(m_project).Add(typeof(OrthoReferencedImage));

            newOri.FileProperties.FullName = targetFileName;//fullfilename

            newOri.Filename = targetFileName;

            newOri.WidthPixels = m_MakeStitchGrp.BmpBase.Width;
            newOri.HeightPixels = m_MakeStitchGrp.BmpBase.Height;

            newOri.UpperLeftGrid = SvyUL;
            newOri.UpperRightGrid = SvyUR;
            newOri.LowerLeftGrid = SvyLL;
            newOri.LowerRightGrid = SvyLR;

            return newOri;
        }
    }
}
