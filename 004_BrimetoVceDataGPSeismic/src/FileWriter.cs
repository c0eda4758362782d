using System;
using System.IO;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.GPSeismic;
using Brimeto.Vce.Core.Components;
using Brimeto.Sdk.Primitives;

namespace Brimeto.Vce.Data.GPSeismic
{
    internal static partial class FileWriter
    {
        //char[8] szPntId; Point ID
        //pre dPntLatLon; Point Latitude or Longitude in radians
        //pfe fPntHgt; Point Height in meters
        //pfe fAntHgt; Antenna Height in meters
        //char nSolType; Position Solution Type
        //* 0 Fixed position
        //* 1 Kinematic position
        //pin16u15 nGpsWeekBeg; Initialization Starting GPS week number for replete position (0 indicates already initialized.)
        //pfp32 dGpsSecBeg; Initialization Starting GPS week-second for replete position
        //pin16u15 nGpsWeekEnd; Initialization Ending GPS week number for replete position
        //pfp32 dGpsSecEnd; Initialization Ending GPS week-second for replete position
        //char nSats; Number of satellites used in final position computations
        //pfe fPDOP; Positional Degradation of Precision estimate
        //pfe fHorPre; Positional Accuracy or Precision estimate in horizontal plane in meters
        //pfe fVerPre; Positional Accuracy or Precision estimate in vertical plane/direct in meters
        //char[80] szComment; Comment field
        //char[52] Unused

        private const int FILE_ID = 808464726;

        /// <summary>
        /// Writes fiel data
        /// </summary>
        /// <param name="project">Project</param>
        /// <param name="inputData">Set of data about exports (points, etc)</param>
        /// <param name="fileName">File to write data to</param>
        public static void WriteFile(Project project, IExportInputData inputData, string fileName)
        {
            using (BinaryWriter binaryWriter = new BinaryWriter(File.Open(fileName, FileMode.Create)))
            {
                GPSeismicExchange[] exchange = GetGPSeismicExchangeData(project, inputData.Selection);
                int dataSize = exchange.Length;

                binaryWriter.Write(FILE_ID);
                for (int i = 0; i < dataSize; i++)
                {
                    GPSeismicExchange kde = exchange[i];
                    kde.Write(binaryWriter);
                }
            }
        }
    }
}
