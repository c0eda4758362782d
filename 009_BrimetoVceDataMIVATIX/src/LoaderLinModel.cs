/*
 * Reads two tab-separated text files that sit beside the given file name, one with the .hzm
 * extension and one with .hzm_dh, and turns their rows into horizontal and vertical alignment
 * elements gathered in one MivatixInputLine. Fill records the model name and calls LoadAlignments,
 * which walks the .hzm rows in pairs so that each element runs from one row's point to the next
 * row's point, then appends vertical elements built from the .hzm_dh rows. Problems are recorded
 * as strings in the public error and warning lists rather than thrown, and the line is handed to
 * the LinReader only when no error was recorded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.MIVATIX
{
	internal class LoaderLinModel
	{
		/// <summary>
		/// This and the following fields hold the element being built across two rows: the station,
		/// start point and attribute columns come from one row, and the end point comes from the
		/// next.
		/// </summary>
		private double station;

		private double startY;

		private double startX;

		private double startValue;

		private double column4Value;

		private double column6Value;

		private double column11Value;

		private double endX;

		private double endY;

		private double endValue;

		private int openOk;

		private void AddError(string message)
		{
			this.errormessages.Add(message);
		}

		private void AddWarning(string message)
		{
			this.warningmessages.Add(message);
		}

		public int OpenOk
		{
			get
			{
				return this.openOk;
			}
		}

		public double ReferenceSurface
		{
			get
			{
				return 0.0;
			}
		}

		public void Fill(string fileName, LinReader linReader)
		{
			FileInfo fileInfo = new FileInfo(fileName);
			// Strips the extension from the bare file name, so "road.lin" gives "road".
			this.modelName = fileInfo.Name.Replace(fileInfo.Extension, "");
			this.openOk = 0;
			this.LoadAlignments(fileName, linReader);
		}

		private void LoadAlignments(string str, LinReader linReader)
		{
			string text = "";
			string path = LoaderLinModel.ChangeExtension(str, ".hzm");
			if (File.Exists(path))
			{
				FileInfo fileInfo = new FileInfo(path);
				linReader.AddFilenames(fileInfo.Name.ToLower());
				StreamReader streamReader = new StreamReader(path);
				string line = streamReader.ReadLine();
				// The first three characters of the header give the row count; subtracting one
				// makes lineCount the number of the last data row. A header starting "005" gives
				// 4, so data rows 1 to 4 are read and yield 3 horizontal elements.
				int lineCount = Convert.ToInt32(line.Substring(0, 3)) - 1;
				int lineNumber = 0;
				MivatixInputLine mivatixInputLine = new MivatixInputLine(true, text);
				line = streamReader.ReadLine();
				lineNumber += 1;
				string[] columns = line.Split(new char[] { '\t' });
				// Column 11 is read below, so a row needs at least twelve tab-separated fields.
				if (columns.Length <= 11)
				{
					streamReader.Close();
					streamReader.Dispose();
					string notHandled = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, lineNumber);
					this.AddError(".hzm " + fileInfo.Name.ToLower() + " " + notHandled);
					return;
				}
				double x = 0.0;
				double y = 0.0;
				double z = 0.0;
				double value4 = 0.0;
				double value6 = 0.0;
				double value11 = 0.0;
				// Column 1 goes to startY and column 2 to startX; the Point3D built later takes
				// startX first, so column 2 becomes its first coordinate. If any of these fields
				// fails to parse, the start fields keep their earlier values.
				if (double.TryParse(columns[1], NumberStyles.Float, LoaderLinModel.numberFormat, out x)
					&& double.TryParse(columns[2], NumberStyles.Float, LoaderLinModel.numberFormat, out y)
					&& double.TryParse(columns[3], NumberStyles.Float, LoaderLinModel.numberFormat, out z)
					&& double.TryParse(columns[4], NumberStyles.Float, LoaderLinModel.numberFormat, out value4)
					&& double.TryParse(columns[6], NumberStyles.Float, LoaderLinModel.numberFormat, out value6)
					&& double.TryParse(columns[11], NumberStyles.Float, LoaderLinModel.numberFormat, out value11))
				{
					// The result is not checked; a failed parse sets the station to zero.
					double.TryParse(columns[0], NumberStyles.Float, LoaderLinModel.numberFormat, out this.station);
					this.startY = x;
					this.startX = y;
					this.startValue = z;
					this.column4Value = value4;
					this.column6Value = value6;
					this.column11Value = value11;
					this.endY = 0.0;
					this.endX = 0.0;
					this.endValue = 0.0;
				}
				while (!string.IsNullOrEmpty(line))
				{
					try
					{
						// Once the last counted row has been read, clearing line ends the loop.
						if (lineNumber < lineCount)
						{
							line = streamReader.ReadLine();
							lineNumber += 1;
							string[] nextColumns = line.Split(new char[] { '\t' });
							if (nextColumns.Length <= 11
								|| !double.TryParse(nextColumns[1], NumberStyles.Float, LoaderLinModel.numberFormat, out x)
								|| !double.TryParse(nextColumns[2], NumberStyles.Float, LoaderLinModel.numberFormat, out y)
								|| !double.TryParse(nextColumns[3], NumberStyles.Float, LoaderLinModel.numberFormat, out z))
							{
								streamReader.Close();
								streamReader.Dispose();
								string notHandled = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, lineNumber);
								this.AddError(".hzm " + fileInfo.Name.ToLower() + " " + notHandled);
								return;
							}
							this.endY = x;
							this.endX = y;
							this.endValue = z;
							// Each element combines the previous row's station, attributes and
							// point with this row's point and its column 3 value.
							MivatixHorizontalAlignment element = new MivatixHorizontalAlignment(this.station, this.startValue, this.column4Value, this.column11Value, this.column6Value, new Point3D(this.startX, this.startY, 0.0), new Point3D(this.endX, this.endY, 0.0), 0.0, 0.0, this.endValue);
							mivatixInputLine.Add(element);
							columns = nextColumns;
							// This row becomes the start of the next element only if its columns
							// 4, 6 and 11 parse; otherwise the previous start and attributes are
							// reused.
							if (double.TryParse(columns[4], NumberStyles.Float, LoaderLinModel.numberFormat, out value4)
								&& double.TryParse(columns[6], NumberStyles.Float, LoaderLinModel.numberFormat, out value6)
								&& double.TryParse(columns[11], NumberStyles.Float, LoaderLinModel.numberFormat, out value11))
							{
								double.TryParse(columns[0], NumberStyles.Float, LoaderLinModel.numberFormat, out this.station);
								this.startY = this.endY;
								this.startX = this.endX;
								this.startValue = this.endValue;
								this.column4Value = value4;
								this.column6Value = value6;
								this.column11Value = value11;
								this.endY = 0.0;
								this.endX = 0.0;
								this.endValue = 0.0;
							}
						}
						else
						{
							line = "";
						}
					}
					catch (FormatException)
					{
						string notConverted = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, lineNumber);
						this.AddError(".hzm " + fileInfo.Name.ToLower() + " " + notConverted);
					}
					catch (Exception)
					{
						string notHandled = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, lineNumber);
						this.AddError(".hzm " + fileInfo.Name.ToLower() + " " + notHandled);
					}
				}
				streamReader.Close();
				streamReader.Dispose();
				string path2 = LoaderLinModel.ChangeExtension(str, ".hzm_dh");
				if (File.Exists(path2))
				{
					fileInfo = new FileInfo(path2);
					linReader.AddFilenames(fileInfo.Name.ToLower());
					// Column 4 of each .hzm_dh row is passed to the next vertical element, so the
					// first element receives zero.
					double previousValue = 0.0;
					streamReader = new StreamReader(path2);
					line = streamReader.ReadLine();
					lineCount = Convert.ToInt32(line.Substring(0, 3)) - 1;
					lineNumber = 0;
					while (lineNumber < lineCount)
					{
						try
						{
							line = streamReader.ReadLine();
							lineNumber += 1;
							string[] array = line.Split(new char[] { '\t' });
							// Problems in .hzm_dh only add warnings and stop reading, so the
							// vertical elements read so far are still kept.
							if (array.Length <= 4)
							{
								string notConverted = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, lineNumber);
								this.AddWarning(".hzm " + fileInfo.Name.ToLower() + " " + notConverted);
								break;
							}
							double stationValue;
							double heightValue;
							double nextValue;
							if (!double.TryParse(array[1], NumberStyles.Float, LoaderLinModel.numberFormat, out stationValue)
								|| !double.TryParse(array[2], NumberStyles.Float, LoaderLinModel.numberFormat, out heightValue)
								|| !double.TryParse(array[4], NumberStyles.Float, LoaderLinModel.numberFormat, out nextValue))
							{
								string notHandled = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, lineNumber);
								this.AddWarning(".hzm " + fileInfo.Name.ToLower() + " " + notHandled);
								break;
							}
							mivatixInputLine.Add(new MivatixVerticalAlignment(stationValue, heightValue, previousValue));
							previousValue = nextValue;
							// Magnitudes below 30 are treated as zero: 25 is passed on as 0, while
							// -450 is passed on unchanged.
							if (System.Math.Abs(previousValue) < 30.0)
							{
								previousValue = 0.0;
							}
						}
						catch (FormatException)
						{
							string notConverted = string.Format(StrongTypedStringTable.NumberCouldNotBeConvertedCorrectly, lineNumber);
							this.AddWarning(".hzm " + fileInfo.Name.ToLower() + " " + notConverted);
						}
						catch (Exception)
						{
							string notHandled = string.Format(StrongTypedStringTable.LineWasNotHandledCorrectly, lineNumber);
							this.AddWarning(".hzm " + fileInfo.Name.ToLower() + " " + notHandled);
						}
					}
					streamReader.Close();
					streamReader.Dispose();
				}
				else
				{
					fileInfo = new FileInfo(path2);
					this.AddWarning(".hzm " + fileInfo.Name.ToLower() + " " + StrongTypedStringTable.FileDoesNotExist);
				}
				// The error list belongs to the instance, so errors recorded by an earlier Fill
				// call on the same object also stop the line from being added.
				if (this.errormessages.Count > 0)
				{
					return;
				}
				linReader.AddLine(mivatixInputLine);
				return;
			}
			FileInfo fileInfo2 = new FileInfo(path);
			this.AddError(".hzm " + fileInfo2.Name.ToLower() + " " + StrongTypedStringTable.FileDoesNotExist);
		}

		private static string ChangeExtension(string str, string text)
		{
			return Path.ChangeExtension(str, text);
		}

		private string modelName = "";

		public List<string> errormessages = new List<string>();

		public List<string> warningmessages = new List<string>();

		/// <summary>
		/// A fixed "." decimal separator makes parsing independent of the current culture, so
		/// "12.5" reads the same on every machine.
		/// </summary>
		private static NumberFormatInfo numberFormat = new NumberFormatInfo
		{
			NumberDecimalSeparator = "."
		};
	}
}
