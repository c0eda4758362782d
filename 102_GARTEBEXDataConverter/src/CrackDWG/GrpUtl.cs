/*
 * Holds one shared Bitmap and its Graphics as a stitching canvas. GrpBaseInit must run first to
 * create them, DrawGrpBase then warps each source image onto the canvas, SaveGrpFull writes it
 * out, and GrpBaseDispose frees both. While the canvas is missing, drawing and saving silently do
 * nothing. The public methods only forward to their numbered counterparts.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.Data.Converter.CrackDWG
{
    public class GrpUtl
    {
        public MakeStitch m_MakeStitch;
        public Bitmap BmpBase = null;
        public Graphics GrpBase = null;
        public double RatioG = 1.0;

        public void GrpBaseInit(int width, int height)
        {
            GrpBaseInit1(width, height);
        }

        public void DrawGrpBase(Image source, OrthoData data, Point3D SvyUL, double MinXcut, double MaxYcut)
        {
            DrawGrpBase1(source, data, SvyUL, MinXcut, MaxYcut);
        }

        public void GrpBaseDispose()
        {
            GrpBaseDispose1();
        }

        public void SaveGrpFull(string filename)
        {
            SaveGrpFull1(filename);
        }

        /// <summary>
        /// Caps each side at 20000 pixels by scaling both sides by the smaller ratio, kept in
        /// RatioG so that later drawing shrinks the same way. For example, 40000 x 10000 gives
        /// ratios 0.5 and 2, so RatioG is 0.5 and the canvas is 20000 x 5000. If a side shrinks to
        /// zero, no canvas is created.
        /// </summary>
        public void GrpBaseInit1(int width, int height)
        {
            const int maxsize = 20000;
            if (width > maxsize || height > maxsize)
            {
                double ratio1 = maxsize / (double)width;
                double ratio2 = maxsize / (double)height;
                RatioG = ratio1 > ratio2 ? ratio2 : ratio1;
                width = (int)(width * RatioG);
                height = (int)(height * RatioG);
                if (width == 0 || height == 0) { return; }
            }
            BmpBase = new Bitmap(width, height);
            GrpBase = Graphics.FromImage(BmpBase);
        }

        public void DrawGrpBase1(Image source, OrthoData data, Point3D SvyUL, double MinXcut, double MaxYcut)
        {
            if (BmpBase == null || GrpBase == null) { return; }

            // X is measured from the box's left edge and Y down from its top edge, since bitmap
            // rows grow downward; e.g. X 5, MinXcut 2, Cut2pixW 100 and RatioG 1 give left 300.
            int left = (int)Math.Round((data.draw0.X - MinXcut) * data.Cut2pixW * RatioG, 0);
            int top = (int)Math.Round((MaxYcut - data.draw0.Y) * data.Cut2pixH * RatioG, 0);

            int rightLL = (int)Math.Round((data.LLcut.X - MinXcut) * data.Cut2pixW * RatioG, 0);
            int bottomLL = (int)Math.Round((MaxYcut - data.LLcut.Y) * data.Cut2pixH * RatioG, 0);

            int rightUR = (int)Math.Round((data.URcut.X - MinXcut) * data.Cut2pixW * RatioG, 0);
            int bottomUR = (int)Math.Round((MaxYcut - data.URcut.Y) * data.Cut2pixH * RatioG, 0);

            Point UL = new Point(left, top);
            Point RU = new Point(rightUR, bottomUR);
            Point LL = new Point(rightLL, bottomLL);

            // DrawImage with three points takes the destination upper-left, upper-right and
            // lower-left corners and infers the fourth, so a tile can land as a parallelogram.
            Point[] destPara = new Point[] { UL, RU, LL };

            GrpBase.DrawImage(source, destPara);
        }

        public void GrpBaseDispose1()
        {
            if (BmpBase != null) { BmpBase.Dispose(); BmpBase = null; }
            if (GrpBase != null) { GrpBase.Dispose(); GrpBase = null; }
        }

        public void SaveGrpFull1(string filename)
        {
            if (BmpBase == null || GrpBase == null) { return; }

            // Encodes as JPEG whatever extension the file name has.
            BmpBase.Save(filename, ImageFormat.Jpeg);
        }
    }
}
