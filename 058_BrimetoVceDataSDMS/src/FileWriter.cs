/*
 * Turns a project's selected entities into an SDMS record list and writes it to a file as ASCII
 * text. WriteFile asks GetTsFile for the records, then opens the target file and lets the
 * resulting SDSMFile write itself. GetTsFile puts a project record first and turns each point,
 * station and live observation into a record. It then drops point records whose point ID a station
 * or observation record already carries, and sorts the rest by point name or by survey order. The
 * two comparers resolve each record's serial number through the project's concordance, so every
 * lookup goes through the same project.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.SDMS
{
    static class FileWriter
    {
        /// <summary>
        /// The records are built before the file is opened, so an exception while building them
        /// leaves any existing file at destFileName as it was.
        /// </summary>
        static public void WriteFile(Project project, Data.Interfaces.IExportInputData exportData, ExportSDMS.SDMSSortingOptions sortingOption, String destFileName)
        {
            StreamWriter sw = null;
            try
            {
                SDSMFile sdmsFile = GetTsFile(project, exportData.Selection, sortingOption); 

                // FileMode.Create replaces the content of an existing file, and ASCII encoding
                // means any character outside 7-bit ASCII is not written as itself.
                sw = new StreamWriter(File.Open(destFileName, FileMode.Create), Encoding.ASCII);
                sdmsFile.Write(sw);
            }
            finally
            {
                // Closing in finally releases the file handle even when Write throws; sw stays
                // null if the open never succeeded.
                if (sw != null) sw.Close();
            }
        }

        /// <summary>
        /// The order of steps matters: collect the records, drop duplicate point records, sort, and
        /// then, for survey order only, reposition the stations.
        /// </summary>
        static private SDSMFile GetTsFile(Project project, ICollectionOfEntities collectionOfEntities, ExportSDMS.SDMSSortingOptions sortingOption)
        {
            //get list of records
            ProjectRecord projectRec = new ProjectRecord(project);
            List<Record> recordList = new List<Record>();
            // The project record must stay at index 0, because both sorts below start at index 1
            // and the station pass starts at 2.
            recordList.Add(projectRec);

            // Selected entities of any other type are skipped, and observations with status
            // DeletedObs are left out.
            foreach (ISnapIn asnapin in collectionOfEntities)
            {
                if (asnapin is Coordinates.Point)
                {
                    Coordinates.Point pt = (Coordinates.Point)asnapin;
                    PointRecord ptRec = new PointRecord(pt);
                    recordList.Add(ptRec);
                }
                else if (asnapin is RDTSObservation && ((RDTSObservation)asnapin).Status != EObsStatus.DeletedObs)
                {
                    TsObservationRecord tsRec = new TsObservationRecord((RDTSObservation)asnapin);
                    recordList.Add(tsRec);
                }
                else if (asnapin is RDTotalStation)
                {
                    StationRecord stnRec = new StationRecord((RDTotalStation)asnapin);

                    recordList.Add(stnRec);
                    // A station's related records are appended right after it, so before sorting
                    // they stay grouped with that station.
                    recordList.AddRange(stnRec.RelatedRecords);
                }
            }

            // A point that also appears through a station or observation record would otherwise be
            // written twice, so its separate PointRecord is removed.
            for (int i = 0; i < recordList.Count; ++i)
            {
                string pointIDToDelete = string.Empty;

                StationRecord stRecord = recordList[i] as StationRecord;
                if (stRecord != null)
                {
                    pointIDToDelete = stRecord.PointID;
                }
                else
                {
                    TsObservationRecord obsRecord = recordList[i] as TsObservationRecord;
                    if (obsRecord != null)
                    {
                        pointIDToDelete = obsRecord.PointID;
                    }
                }

                if (!string.IsNullOrEmpty(pointIDToDelete))
                {
                    for (int j = 0; j < recordList.Count; ++j)
                    {
                        if (recordList[j] is PointRecord)
                        {
                            if (((PointRecord)recordList[j]).PointID == pointIDToDelete)
                            {
                                recordList.RemoveAt(j);
                                // Removing an element before i moves the current record down by
                                // one, so i is decreased to keep it from being skipped on the next
                                // iteration.
                                if (j < i) i--;
                                // Only the first point record with a matching ID is removed for
                                // each station or observation record.
                                break;
                            }
                        }
                    }
                }
            }


            if (sortingOption == ExportSDMS.SDMSSortingOptions.PointName)
            {
                // Sort(1, Count - 1, ...) keeps the project record in front; when the list holds
                // only that record, the count is 0 and nothing moves.
                recordList.Sort(1, recordList.Count - 1, new PointNameComparer(project));
            }
            else if (sortingOption == ExportSDMS.SDMSSortingOptions.SurveyOrder)
            {
                recordList.Sort(1, recordList.Count - 1, new SurveyOrderComparer(project));

                // After sorting, each station record is moved to sit right after the record of its
                // earliest backsight observation, provided that record comes earlier in the list.
                // The loop starts at 2 because index 0 is the project record and the record at 1
                // has nothing before it to follow.
                for (int i = 2; i < recordList.Count; ++i)
                {
                    if (recordList[i] is StationRecord)
                    {
                        RDTotalStation station = project.Concordance.Lookup(recordList[i].EntitySerialNumber) as RDTotalStation;
                        if (station != null)
                        {
                            // UInt32.MaxValue is the start value, so the lowest RawDataRank across
                            // all orientations' backsight observations wins, and backsight stays
                            // null when there are none.
                            uint backSightRawDataRank = UInt32.MaxValue;
                            RDTSObservation backsight = null;

                            foreach (RDTSOrientation orient in station.Orientations)
                            {
                                foreach (RDTSObservation obs in orient.BacksightObservations)
                                {
                                    if (backSightRawDataRank > obs.RawDataRank)
                                    {
                                        backSightRawDataRank = obs.RawDataRank;
                                        backsight = obs;
                                    }
                                }
                            }

                            if (backsight != null)
                            {
                                for (int j = 0; j < i; ++j)
                                {
                                    if (recordList[j].EntitySerialNumber == backsight.SerialNumber)
                                    {
                                        Record backsightRecord = recordList[i];
                                        // Example: in [Proj, A, B, S] with i = 3 and the backsight
                                        // at j = 1, inserting gives [Proj, A, S, B, S], and
                                        // RemoveAt(4) removes the old copy, leaving [Proj, A, S,
                                        // B]. Records after position i are never touched, so none
                                        // are skipped.
                                        recordList.Insert(j + 1, backsightRecord);
                                        recordList.RemoveAt(i + 1);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            SDSMFile SDMSFile = new SDSMFile();
            SDMSFile.Records = recordList.ToArray();

            return SDMSFile;
        }

        internal class PointNameComparer : IComparer<Record>
        {
            Project cp;
            
            public PointNameComparer(Project p)
            {
                this.cp = p;
            }

            /// <summary>
            /// A serial number that resolves to neither a point nor an IPointIDProvider gives an
            /// empty ID.
            /// </summary>
            private static string GetIDFromSerial(uint serial, Project p)
            {
                string id = string.Empty;
                var entity = p.Concordance.Lookup(serial);
                if (entity is Coordinates.Point)
                {
                    id = (entity as Coordinates.Point).PointID;
                }
                else if (entity is IPointIDProvider)
                {
                    id = (entity as IPointIDProvider).PointID;
                }
                return id;
            }

            public int Compare(Record a, Record b)
            {
                return NameCompare(a.EntitySerialNumber, b.EntitySerialNumber, this.cp);
            }

            /// <summary>
            /// Records are compared by their resolved IDs through CompareToAsNumericString. Equal
            /// IDs fall back to serial numbers in descending order: for serials 10 and 20 the
            /// result is 20.CompareTo(10) = 1, so 20 sorts first.
            /// </summary>
            static internal int NameCompare(uint uiSerialNumberA, uint uiSerialNumberB, Project p)
            {
                string strIdA = GetIDFromSerial(uiSerialNumberA, p);
                string strIdB = GetIDFromSerial(uiSerialNumberB, p);

                int result = strIdA.CompareToAsNumericString(strIdB);

                if (result != 0)
                    return result;

                return uiSerialNumberB.CompareTo(uiSerialNumberA);
            }

        }

        internal class SurveyOrderComparer : IComparer<Record>
        {
            Project cp;

            public SurveyOrderComparer(Project p)
            {
                this.cp = p;
            }

            /// <summary>
            /// Each record's key is the lowest RawDataRank among the non-deleted observations to
            /// its entity. A record whose entity is not a point, or a point with no such
            /// observations, keeps UInt32.MaxValue and therefore sorts after every observed point.
            /// </summary>
            public int Compare(Record a, Record b)
            {
                uint uiFirstObservationAWithEntity = UInt32.MaxValue;
                uint uiFirstObservationBWithEntity = UInt32.MaxValue;

                // The raw data container is requested again on every comparison.
                RawDataContainer dataContainer = RawDataContainer.ProvideRawDataContainer(this.cp);

                //Accumulate rawdatarank for a (from)
                ISnapIn entityA = this.cp.Concordance.Lookup(a.EntitySerialNumber);

                if (entityA is Coordinates.Point)
                {
                    foreach (RDGenericObs genericObs in dataContainer.GetObservationsTo(((IUnique)entityA).SerialNumber))
                    {
                        if (genericObs.Status != EObsStatus.DeletedObs && uiFirstObservationAWithEntity > genericObs.RawDataRank)
                        {
                            uiFirstObservationAWithEntity = genericObs.RawDataRank;
                        }
                    }
                }

                ISnapIn entityB = this.cp.Concordance.Lookup(b.EntitySerialNumber);

                if (entityB is Coordinates.Point)
                {
                    foreach (RDGenericObs genericObs in dataContainer.GetObservationsTo(((IUnique)entityB).SerialNumber))
                    {
                        if (genericObs.Status != EObsStatus.DeletedObs && uiFirstObservationBWithEntity > genericObs.RawDataRank)
                        {
                            uiFirstObservationBWithEntity = genericObs.RawDataRank;
                        }
                    }
                }

                // Equal keys, including two records that both kept UInt32.MaxValue, are ordered by
                // point name, so the sort still gives a fixed order.
                if (uiFirstObservationAWithEntity == uiFirstObservationBWithEntity)
                {
                    return FileWriter.PointNameComparer.NameCompare(a.EntitySerialNumber, b.EntitySerialNumber, this.cp);
                }
                else
                {
                    return uiFirstObservationAWithEntity.CompareTo(uiFirstObservationBWithEntity);
                }
            }
        }
    }
}
