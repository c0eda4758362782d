/*
 * Exports detected cracks and their orthographic images into one CAD file by driving a
 * TeighaWrapper. The static ExportCADData overloads all end in the list-based overload. That
 * overload creates one exporter, adds every image, then every crack polyline, and finally saves.
 * The order matters because the wrapper writes its database to disk only in Save. The instance
 * methods pass straight through to the wrapper, which holds the drawing database for the
 * exporter's lifetime.
 */
using GARTEBEX.Imaging.Model;
using System;
using System.Collections.Generic;

namespace GARTEBEX.Imaging.Processor.Helpers
{
    public class CracksExporter
    {
        #region private variables
        private TeighaWrapper _TeighaWrapper;
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="exportParameters"></param>
        public CracksExporter(ExportParameters exportParameters)
        {
            // Creating the wrapper sets up the drawing SDK and an empty database, so each exporter
            // instance stands for one output file.
            _TeighaWrapper = new TeighaWrapper(exportParameters);
        }
        ~CracksExporter()
        {

        }
        /// <summary>
        /// ひびのデータをCADデータに変換する
        /// </summary>
        /// <param name="cracks"></param>
        /// <param name="images"></param>
        /// <param name="exportParameters"></param>
        public static void ExportCADData(List<Crack2D> cracks,List<GARTEBEX.Imaging.Model.OrthographicImage> images, ExportParameters exportParameters)
        {
            try
            {
                CracksExporter cracksExporter = new CracksExporter(exportParameters);

                //Add Image
                foreach (var item in images)
                {
                    cracksExporter.AddImage(item);
                }
                // A null crack list still yields a file holding only the images; the image list is
                // enumerated without a null check.
                if (cracks != null)
                {
                    //Add Line
                    foreach (var item in cracks)
                    {
                        cracksExporter.Add3dPoly(item);
                    }
                }

                cracksExporter.Save();
            }
            catch (Exception ex)
            {
                // The exception is written to the console and then passed on to the caller.
                Console.WriteLine(ex);
                throw ex;
            }
        }
        public static void ExportCADData(OrthographicImagingModel gfm, ExportParameters exportParameters)
        {
            ExportCADData(gfm.Cracks, gfm.OrthographicImages, exportParameters);
        }
        /// <summary>
        /// バックワード
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="cracks"></param>
        /// <param name="images"></param>
        /// <param name="type"></param>
        [Obsolete("This method will be deleted in future versions.")]
        public static void ExportCADData(string filePath, List<Crack2D> cracks, List<GARTEBEX.Imaging.Model.OrthographicImage> images, CADDataType type)
        {
            // Maps the older signature onto ExportParameters with DWG format and version "2018",
            // taking the file name from filePath.
            var exportParams = new ExportParameters()
            {
                FileName = filePath,
                Version = "2018",
                FileFormat = "DWG",
            };

            ExportCADData(cracks, images, exportParams);
        }
        /// <summary>
        /// 画像と外周線情報をCADファイルに追加
        /// </summary>
        /// <param name="image"></param>
        public void AddImage(OrthographicImage image)
        {
            _TeighaWrapper.addImage(image);
        }
        /// <summary>
        /// ひびの折れ線を追加
        /// </summary>
        /// <param name="ck"></param>
        public void Add3dPoly(Crack2D ck)
        {
           _TeighaWrapper.add3dPolyline(ck);
        }

        /// <summary>
        /// CADファイルに指定したファイル名で保存
        /// </summary>
        public void Save()
        {
            _TeighaWrapper.save();
        }
    }
}
