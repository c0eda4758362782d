/*
 * Reads and writes a point-data block. The block holds a version, a point-numbering format, text
 * layout values, a 256-byte annotation blob, a text specification, four flags, a numeric id with
 * an id string, and a list of obsolete tuples. Unless the format is FORMAT_NONE, a count-prefixed
 * list of point records follows. ReadDataFormatModel turns the stored format into flags that
 * choose how each record is parsed: legacy formats get UpdateFromLegacy plus a replacement P8X
 * format, and P7X formats get UpdateP7ToP8 and are rewritten to their P8X form. On save,
 * WriteDataFormatModel stores the replacement or converted format, and records are always written
 * with three notes. A block read in an old layout therefore comes back in the newer one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Solvarix.StringExtension;
using Brimeto.Solvarix.Storage.Core.Model.PointData;
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.Storage.Core.Types;
using Brimeto.Solvarix.Storage.Pdt11.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
	/// <summary>
	/// Holds no instance state apart from the NoIdValue constant.
	/// </summary>
	public class PdnFileWorkerPointData
	{
		/// <summary>
		/// Sentinel written in a record's numeric id slot when the record has no Id. When a reader
		/// sees it, it takes the record's identity from IdString instead.
		/// </summary>
		private const long NoIdValue = -999;

		#region pointdata
		/// <summary>
		/// Field order here must match WritePointData exactly. The format must be read first
		/// because it decides how the id string is cleaned and how the records are parsed.
		/// </summary>
		public PointDataModel ReadPointData(PdnBinaryReader readStream)
		{
			PointDataModel pointData = new PointDataModel();

			pointData.Version = readStream.ReadInt32();
			pointData.PointDataFormat = ReadDataFormatModel(readStream);
			pointData.TextHeight = readStream.ReadDouble();
			pointData.TextWidth = readStream.ReadDouble();
			pointData.TextRotation = readStream.ReadDouble();
			// Consumes exactly 0x100 (256) bytes, whatever the annotation content is.
			pointData.AnnotationData = readStream.ReadBytes(0x100);
			pointData.TextSpecification = readStream.ReadTextSpecification();

			pointData.Hide = readStream.ReadBoolean();
			pointData.Explode = readStream.ReadBoolean();
			pointData.Spacer = readStream.ReadBoolean();
			pointData.WinHide = readStream.ReadBoolean();

			// Both the numeric id and the id string are always present in the stream. If the
			// string is non-empty, the numeric value is rebuilt from it and the stored id is
			// ignored.
			long id = readStream.ReadInt64();
			string idString = readStream.ReadString();
			if (string.IsNullOrEmpty(idString))
			{
				// WritePointData stores -1 for a null Id. With an empty string, that comes back as
				// Id 0 and IdString "0".
				if (id == -1)
				{
					id = 0;
				}
				idString = id.ToString();
			}
			else
			{
				string idStringCleaned = idString;
				// Non-alphanumeric formats pass the string through RemoveNonNumeric before
				// parsing. The alphanumeric format parses the raw string.
				if (pointData.PointDataFormat.Format != PtnoFormat.FORMAT_P10X_ALPHANUMERIC)
				{
					idStringCleaned = idString.RemoveNonNumeric();
				}
				// The return value is ignored, and long.TryParse sets id to 0 on failure. For
				// example, "A12" under FORMAT_P10X_ALPHANUMERIC gives Id 0 while IdString stays
				// "A12".
				long.TryParse(idStringCleaned, out id);
			}
			pointData.IdString = idString;
			pointData.Id = id;

			// The obsolete tuples are kept in the model so that WritePointData can write them back
			// unchanged.
			pointData.ObsoleteData = DropObsoleteData(readStream);

			// With FORMAT_NONE, no record list follows, so nothing more is read.
			if (pointData.PointDataFormat.Format == PtnoFormat.FORMAT_NONE)
			{
				return pointData;
			}

			// Legacy layouts have no note fields in the stream and no P7 string shift.
			// ReadPointDataRectangle fills the notes from the record's strings instead.
			if (pointData.PointDataFormat.UpdateFromLegacy == true)
			{
				pointData.PointDataFormat.PointDataRecordModelList =
					ReadPointDataRectangleList(
						readStream,
						false,
						false,
						pointData.PointDataFormat.UpdateFromLegacy);
			}
			else
			{
				// Non-legacy records carry three note strings. The exception is the P7 layout,
				// where the updateP7ToP8 path skips the notes entirely.
				pointData.PointDataFormat.PointDataRecordModelList =
					ReadPointDataRectangleList(
						readStream,
						true,
						pointData.PointDataFormat.UpdateP7ToP8,
						false);
			}

			return pointData;
		}

		/// <summary>
		/// Writes the block in the same order that ReadPointData reads it.
		/// </summary>
		public void WritePointData(PdnBinaryWriter writeStream, PointDataModel pointData)
		{
			if (pointData == null)
			{
				// The default instance has non-null format, text specification and a 256-byte
				// annotation array, so the writes below have something to emit.
				pointData = new PointDataModel()
				{
					PointDataFormat = new PointDataFormatModel(),
					TextSpecification = new TextSpecification(),
					AnnotationData = new byte[0x100]
				};
			}

			writeStream.Write(pointData.Version);
			WriteDataFormatModel(writeStream, pointData.PointDataFormat);

			writeStream.Write(pointData.TextHeight);
			writeStream.Write(pointData.TextWidth);
			writeStream.Write(pointData.TextRotation);
			// ReadPointData consumes exactly 0x100 bytes here, so later fields line up only if
			// this array has that length.
			writeStream.Write(pointData.AnnotationData);
			writeStream.Write(pointData.TextSpecification);

			writeStream.Write(pointData.Hide);
			writeStream.Write(pointData.Explode);
			writeStream.Write(pointData.Spacer);
			writeStream.Write(pointData.WinHide);

			// A null Id is stored as -1, which ReadPointData maps back to 0 when IdString is
			// empty.
			long id = -1;
			if (pointData.Id != null)
			{
				id = pointData.Id.Value;
			}
			writeStream.Write(id);
			writeStream.Write(pointData.IdString);

			WriteObsoleteArray(writeStream, pointData.ObsoleteData);

			// Mirrors the reader: with FORMAT_NONE, no record list is written.
			if (pointData.PointDataFormat.Format == PtnoFormat.FORMAT_NONE)
			{
				return;
			}

		    // Notes are always written. Because WriteDataFormatModel stores a P8X or replacement
		    // format, a later read takes the non-legacy, non-P7 path, and that path expects
		    // exactly three notes per record.
		    WritePointDataRectangleList(
				writeStream,
				pointData.PointDataFormat.PointDataRecordModelList, true);
		}


		#endregion

		#region pointDataRectangle
		/// <summary>
		/// Reads an Int32 count and then that many records, passing the same layout flags to each
		/// one.
		/// </summary>
		private List<PointDataRecordModel>
			ReadPointDataRectangleList(
			PdnBinaryReader readStream,
			bool supportsCodePlus3Notes,
			bool updateP7ToP8,
			bool updateFromLegacy)
		{
			List<PointDataRecordModel> pointDataRecordModelList = new List<PointDataRecordModel>();
			int count = readStream.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				PointDataRecordModel pointDataRecordModel =
					ReadPointDataRectangle(
					readStream,
					supportsCodePlus3Notes,
					updateP7ToP8,
					updateFromLegacy);
				pointDataRecordModelList.Add(pointDataRecordModel);
			}
			return pointDataRecordModelList;
		}

		/// <summary>
		/// Writes the count and then each record. A null list becomes a count of 0.
		/// </summary>
		private void WritePointDataRectangleList(
			PdnBinaryWriter writeStream,
			List<PointDataRecordModel> pointDataRecordModelList,
			bool supportsCodePlus3Notes)
		{
			if (pointDataRecordModelList == null)
			{
				pointDataRecordModelList = new List<PointDataRecordModel>();
			}

			writeStream.Write(pointDataRecordModelList.Count);
			foreach (PointDataRecordModel pointDataRecordModel in pointDataRecordModelList)
			{
				WritePointDataRectangle(writeStream, pointDataRecordModel, supportsCodePlus3Notes);
			}
		}

		/// <summary>
		/// Stream order is: id, node index, code, key, optional notes, string list, id string.
		/// </summary>
		private PointDataRecordModel ReadPointDataRectangle(
			PdnBinaryReader readStream,
			bool supportsCodePlus3Notes,
			bool updateP7ToP8,
			bool updateFromLegacy)
		{
			PointDataRecordModel pointDataRecordModel = new PointDataRecordModel();
			long Id = readStream.ReadInt64();
			pointDataRecordModel.NodeIndex = readStream.ReadInt32();
			pointDataRecordModel.PointCode = readStream.ReadString();
			pointDataRecordModel.PointKey = readStream.ReadString();
			// In the P7 layout, the first string of the list holds the point code. It overwrites
			// the code read above and is removed from the list. For example, the list ["K1","x"]
			// gives PointCode "K1" and Strings ["x"].
			if (updateP7ToP8)
			{
				pointDataRecordModel.Strings = readStream.ReadStringValueList();
				if ((pointDataRecordModel.Strings != null) && (pointDataRecordModel.Strings.Any()))
				{
					pointDataRecordModel.PointCode = pointDataRecordModel.Strings[0];
					pointDataRecordModel.Strings.RemoveAt(0);
				}
			}
			else
			{
				if (supportsCodePlus3Notes)
				{
					pointDataRecordModel.Note1 = readStream.ReadString();
					pointDataRecordModel.Note2 = readStream.ReadString();
					pointDataRecordModel.Note3 = readStream.ReadString();
				}
				pointDataRecordModel.Strings = readStream.ReadStringValueList();
			}
			// The id string is always consumed. It is kept only when the numeric id is the
			// NoIdValue sentinel; otherwise IdString is set to empty.
			string idString = readStream.ReadString();
			if (Id == NoIdValue)
			{
				pointDataRecordModel.IdString = idString;
			}
			else
			{
				pointDataRecordModel.Id = Id;
				pointDataRecordModel.IdString = string.Empty;
			}

			// Only legacy records with a non-empty string list go on to the note extraction below.
			if (updateFromLegacy == false || pointDataRecordModel.Strings == null || pointDataRecordModel.Strings.Any() == false)
			{
				return pointDataRecordModel;
			}

			// Up to the first three strings are moved into Note1, Note2 and Note3 in order. For
			// example, ["a","b"] sets Note1 "a" and Note2 "b", leaves Note3 untouched, and leaves
			// Strings empty.
			if (pointDataRecordModel.Strings.Count > 0)
			{
				pointDataRecordModel.Note1 = pointDataRecordModel.Strings[0];
				pointDataRecordModel.Strings.RemoveAt(0);
			}
			if (pointDataRecordModel.Strings.Count > 0)
			{
				pointDataRecordModel.Note2 = pointDataRecordModel.Strings[0];
				pointDataRecordModel.Strings.RemoveAt(0);
			}
			if (pointDataRecordModel.Strings.Count > 0)
			{
				pointDataRecordModel.Note3 = pointDataRecordModel.Strings[0];
				pointDataRecordModel.Strings.RemoveAt(0);
			}
			return pointDataRecordModel;
		}

		/// <summary>
		/// Mirrors ReadPointDataRectangle on its non-P7 path. When supportsCodePlus3Notes is true,
		/// the three notes sit between the key and the string list.
		/// </summary>
		private void WritePointDataRectangle(
			PdnBinaryWriter writeStream,
			PointDataRecordModel pointDataRecordModel, bool supportsCodePlus3Notes)
		{
			// A null Id is written as NoIdValue so that the reader falls back to IdString.
			long Id = NoIdValue;
			if (pointDataRecordModel.Id != null)
			{
				Id = pointDataRecordModel.Id.Value;
			}
			writeStream.Write(Id);
			writeStream.Write(pointDataRecordModel.NodeIndex);
			writeStream.Write(pointDataRecordModel.PointCode);
			writeStream.Write(pointDataRecordModel.PointKey);
			if (supportsCodePlus3Notes)
			{
				writeStream.Write(pointDataRecordModel.Note1);
				writeStream.Write(pointDataRecordModel.Note2);
				writeStream.Write(pointDataRecordModel.Note3);
			}
			writeStream.Write(pointDataRecordModel.Strings, false);

			// A null IdString is replaced with an empty string on the passed-in model itself
			// before it is written.
			if (string.IsNullOrEmpty(pointDataRecordModel.IdString))
			{
				pointDataRecordModel.IdString = string.Empty;
			}
			writeStream.Write(pointDataRecordModel.IdString);
		}

		#endregion

		#region pointdataformat
		/// <summary>
		/// Reads the format as an Int32. OriginalFormat keeps the value exactly as read, while
		/// ReplacedFormat starts as FORMAT_NONE unless a legacy case sets it.
		/// </summary>
		private PointDataFormatModel ReadDataFormatModel(PdnBinaryReader readStream)
		{
			PointDataFormatModel pointDataFormat = new PointDataFormatModel();

			pointDataFormat.Format = (PtnoFormat)readStream.ReadInt32();
			pointDataFormat.OriginalFormat = pointDataFormat.Format;

			pointDataFormat.ReplacedFormat = PtnoFormat.FORMAT_NONE;

			// Legacy formats keep Format unchanged but get a P8X replacement and UpdateFromLegacy.
			// P7X formats are only flagged here. Any other format passes through with both flags
			// false.
			switch (pointDataFormat.Format)
			{
                case PtnoFormat.FORMAT_AUTO:
                case PtnoFormat.FORMAT_COMMENTED:
                case PtnoFormat.FORMAT_SYSTEM815:
				case PtnoFormat.FORMAT_NEN1878:
				case PtnoFormat.FORMAT_SYSTEM4415:
				case PtnoFormat.FORMAT_USAA: 
				case PtnoFormat.FORMAT_COMLEVEL: 
				case PtnoFormat.FORMAT_WSV: 
				{
					pointDataFormat.ReplacedFormat = PtnoFormat.FORMAT_P8X_9;
					pointDataFormat.UpdateFromLegacy = true;
					break;
				}

                case PtnoFormat.FORMAT_LFLBW2:
				{
					pointDataFormat.ReplacedFormat = PtnoFormat.FORMAT_P8X_8_1_5;
					pointDataFormat.UpdateFromLegacy = true;
					break;
				}

                case PtnoFormat.FORMAT_COMMENTED_B:
				{
					pointDataFormat.ReplacedFormat = PtnoFormat.FORMAT_P8X_5_5_5;
					pointDataFormat.UpdateFromLegacy = true;
					break;
				}

                case PtnoFormat.FORMAT_USAB:
				{
					pointDataFormat.ReplacedFormat = PtnoFormat.FORMAT_P8X_4_4_1_5;
					pointDataFormat.UpdateFromLegacy = true;
					break;
				}

                case PtnoFormat.FORMAT_AUTODET2:
				{
					pointDataFormat.ReplacedFormat = PtnoFormat.FORMAT_P8X_3_3_6_1_5;
					pointDataFormat.UpdateFromLegacy = true;
					break;
				}

                case PtnoFormat.FORMAT_UNV:
				{
					pointDataFormat.ReplacedFormat = PtnoFormat.FORMAT_P8X_17;
					pointDataFormat.UpdateFromLegacy = true;
					break;
				}

                // This P9X variant is handled like the legacy formats, with the same FORMAT_P8X_17
                // replacement as FORMAT_UNV.
                case PtnoFormat.FORMAT_P9X_17_NONUMBER:
				{
					pointDataFormat.ReplacedFormat = PtnoFormat.FORMAT_P8X_17;
					pointDataFormat.UpdateFromLegacy = true;
					break;
				}

                case PtnoFormat.FORMAT_P7X_9:
                case PtnoFormat.FORMAT_P7X_17:
                case PtnoFormat.FORMAT_P7X_8_1_5:
                case PtnoFormat.FORMAT_P7X_4_4_1_5:
                case PtnoFormat.FORMAT_P7X_5_5_5:
                case PtnoFormat.FORMAT_P7X_3_3_6_1_5:
				{
					pointDataFormat.UpdateP7ToP8 = true;
					break;
				}
			}

			// P7X formats have Format itself swapped for the matching P8X value; for example,
			// FORMAT_P7X_9 becomes FORMAT_P8X_9. OriginalFormat still holds the P7X value.
			if (pointDataFormat.UpdateP7ToP8)
			{
				switch (pointDataFormat.Format)
				{
					case PtnoFormat.FORMAT_P7X_9:
					{
						pointDataFormat.Format = PtnoFormat.FORMAT_P8X_9;
						break;
					}

					case PtnoFormat.FORMAT_P7X_17:
					{
						pointDataFormat.Format = PtnoFormat.FORMAT_P8X_17;
						break;
					}

					case PtnoFormat.FORMAT_P7X_8_1_5:
					{
						pointDataFormat.Format = PtnoFormat.FORMAT_P8X_8_1_5;
						break;
					}

					case PtnoFormat.FORMAT_P7X_4_4_1_5:
					{
						pointDataFormat.Format = PtnoFormat.FORMAT_P8X_4_4_1_5;
						break;
					}

					case PtnoFormat.FORMAT_P7X_5_5_5:
					{
						pointDataFormat.Format = PtnoFormat.FORMAT_P8X_5_5_5;
						break;
					}

					case PtnoFormat.FORMAT_P7X_3_3_6_1_5:
					{
						pointDataFormat.Format = PtnoFormat.FORMAT_P8X_3_3_6_1_5;
						break;
					}
				}
			}
			return pointDataFormat;
		}

		/// <summary>
		/// Legacy formats are saved as their replacement; for example, a block read as FORMAT_USAB
		/// is written as FORMAT_P8X_4_4_1_5. P7X formats were already converted into Format when
		/// read.
		/// </summary>
		private void WriteDataFormatModel(PdnBinaryWriter writeStream, PointDataFormatModel pointDataFormat)
		{
			PtnoFormat format = pointDataFormat.UpdateFromLegacy == true ? pointDataFormat.ReplacedFormat : pointDataFormat.Format;
			writeStream.Write((int)format);
		}
		#endregion
		#region obsolete

		/// <summary>
		/// Reads an Int32 count followed by that many tuples of two Int64 values and two strings.
		/// The tuples are returned, not discarded, so they can be written back.
		/// </summary>
		private List<Tuple<long, long, string, string>> DropObsoleteData(PdnBinaryReader readStream)
		{
			List<Tuple<long, long, string, string>> obsoleteDataArray = new List<Tuple<long, long, string, string>>();
			int count = readStream.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				long item1 = readStream.ReadInt64();
				long item2 = readStream.ReadInt64();
				string item3 = readStream.ReadString();
				string item4 = readStream.ReadString();
				obsoleteDataArray.Add(new Tuple<long, long, string, string>(item1, item2, item3, item4));
			}
			return obsoleteDataArray;
		}

		/// <summary>
		/// A null list is written as a count of 0, which DropObsoleteData reads back as an empty
		/// list.
		/// </summary>
		private void WriteObsoleteArray(PdnBinaryWriter writeStream, List<Tuple<long, long, string, string>> list)
		{
			if (list == null)
			{
				writeStream.Write(0);
				return;
			}
			writeStream.Write(list.Count);

			foreach (Tuple<long, long, string, string> item in list)
			{
				writeStream.Write(item.Item1);
				writeStream.Write(item.Item2);
				writeStream.Write(item.Item3);
				writeStream.Write(item.Item4);
			}
		}
		#endregion
	}
}
