/*
 * Reads camera text exports into lists of per-image records. Parse checks the parse type string:
 * META goes to ParseMetaData, which reads a tab-separated file into ImageMetaData, and SYNC goes
 * to ParseSyncData, which reads a semicolon-separated file into ImageSyncData. Both open the file
 * by name, look up each value by its header name and put the list in ParseResult.Value. Any
 * exception ends the read, leaves Success false and puts the innermost exception message in
 * Message, while the rows read so far stay in Value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using LumenWorks.Framework.IO.Csv;
using MXDbSharedCode.SharedCode.Parser;

namespace MXDbSharedCode.SharedCode.Ladybug
{
    public class CameraParser : Parser.Parser
	{
		/// <summary>
		/// Always throws NotImplementedException; camera data can only be read through the filename
		/// overload.
		/// </summary>
		public override ParseResult Parse(byte[] content, Encoding encoding, string parseType)
		{
			throw new NotImplementedException("Parse a byte stream is not implemented");
		}

		public override ParseResult Parse(string filename, string parseType)
		{
			// Any other string, null included, returns an unsuccessful result whose Value is null,
			// instead of throwing.
			switch (parseType)
			{
				case ParseTypeCameraMeta:
					return ParseMetaData(filename);
				case ParseTypeCameraSync:
					return ParseSyncData(filename);

				default:
					return new ParseResult { Message = "Invalid parsetype " + parseType, Success = false };
			}
		}

		private ParseResult ParseSyncData(string filename)
		{
			// Value holds a List<ImageSyncData> from the start, so the cast inside the loop works
			// and a failed parse still returns a list.
			var result = new ParseResult
			{
				Message = String.Empty,
				Success = false,
				Value = new List<ImageSyncData>()
			};

			try
			{
				// The true argument makes the first line a header row, which the lookups by column
				// name below depend on.
				using (TextReader reader = new StreamReader(filename))
				using (var csv = new CsvReader(reader, true, ';'))
				{
					csv.GetFieldHeaders();

					while (csv.ReadNextRecord())
					{
						var imageSyncData = new ImageSyncData();

						// For the UtcDate parse below, AssumeUniversal alone makes the result come
						// back converted to local time; ToUniversalTime turns it back into a
						// UTC-kind value holding the time written in the file.
						imageSyncData.RawId = Convert.ToInt32(csv[ImageSyncDataColumnNames.Id]);

						// UTC-date is read assuming universal time
						imageSyncData.RawUtcDate = DateTime.Parse(csv[ImageSyncDataColumnNames.UtcDate], CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal).ToUniversalTime();

						imageSyncData.RawUtcDaySeconds = Convert.ToDouble(csv[ImageSyncDataColumnNames.UtcDaySeconds], CultureInfo.InvariantCulture);
						imageSyncData.RawImageTime = Convert.ToDouble(csv[ImageSyncDataColumnNames.ImageTime], CultureInfo.InvariantCulture);
						imageSyncData.RawGpsWeek = Convert.ToInt32(csv[ImageSyncDataColumnNames.GpsWeek]);
						imageSyncData.RawGpsWeekSeconds = Convert.ToDouble(csv[ImageSyncDataColumnNames.GpsWeekSeconds], CultureInfo.InvariantCulture);
						imageSyncData.RawLeapSeconds = Convert.ToDouble(csv[ImageSyncDataColumnNames.GpsUtcLeapSeconds], CultureInfo.InvariantCulture);
						imageSyncData.RawEventCounter = Convert.ToInt32(csv[ImageSyncDataColumnNames.EvtentCounter]);
						

						((List<ImageSyncData>) result.Value).Add(imageSyncData);
					}

					// Success is set only after every row has been read, so an exception on any
					// row leaves it false.
					result.Success = true;
				}
			}
			catch (Exception ex)
			{
				result.Success = false;
				// GetBaseException reports the innermost exception, so a conversion error wrapped
				// by another exception shows its own message.
				result.Message = ex.GetBaseException().Message;
			}

			return result;
		}

		private ParseResult ParseMetaData(string filename)
		{
			var result = new ParseResult
			{
				Message = String.Empty,
				Success = false,
				Value = new List<ImageMetaData>()
			};

			try
			{
				using (TextReader reader = new StreamReader(filename))
				using (var csv = new CsvReader(reader, true, '\t'))
				{
					csv.GetFieldHeaders();

					while (csv.ReadNextRecord())
					{
						var timeTag = Convert.ToDouble(csv[ImageMetaDataColumnNames.ImageTimeTag], CultureInfo.InvariantCulture);

						// The seconds become ticks counted from DateTime.MinValue with an
						// unspecified Kind; for example 90.5 gives 1 minute 30.5 seconds into that
						// first day.
						var datetime = new DateTime(TimeSpan.FromSeconds(timeTag).Ticks);
						
						((List<ImageMetaData>)result.Value).Add(
							new ImageMetaData
							{
								AccX = Convert.ToDouble(csv[ImageMetaDataColumnNames.AccX], CultureInfo.InvariantCulture),
								AccY = Convert.ToDouble(csv[ImageMetaDataColumnNames.AccY], CultureInfo.InvariantCulture),
								AccZ = Convert.ToDouble(csv[ImageMetaDataColumnNames.AccZ], CultureInfo.InvariantCulture),
								AirPressure = Convert.ToDouble(csv[ImageMetaDataColumnNames.Barometer], CultureInfo.InvariantCulture),
								CompassX = Convert.ToDouble(csv[ImageMetaDataColumnNames.CompassX], CultureInfo.InvariantCulture),
								CompassY = Convert.ToDouble(csv[ImageMetaDataColumnNames.CompassY], CultureInfo.InvariantCulture),
								CompassZ = Convert.ToDouble(csv[ImageMetaDataColumnNames.CompassZ], CultureInfo.InvariantCulture),
								Exposure = Convert.ToDouble(csv[ImageMetaDataColumnNames.Exposure], CultureInfo.InvariantCulture),
								Gain = Convert.ToDouble(csv[ImageMetaDataColumnNames.Gain], CultureInfo.InvariantCulture),
								Humidity = Convert.ToDouble(csv[ImageMetaDataColumnNames.Humidity], CultureInfo.InvariantCulture),
								Id = Convert.ToInt32(csv[ImageMetaDataColumnNames.Id]),
								ImageTime = datetime,
								Shutter = Convert.ToDouble(csv[ImageMetaDataColumnNames.Shutter], CultureInfo.InvariantCulture),
								Temperature = Convert.ToDouble(csv[ImageMetaDataColumnNames.Temperature], CultureInfo.InvariantCulture)
							});
					}

					result.Success = true;
				}
			}
			catch (Exception ex)
			{
				result.Success = false;
				result.Message = ex.GetBaseException().Message;
			}

			return result;
		}
	}
}
