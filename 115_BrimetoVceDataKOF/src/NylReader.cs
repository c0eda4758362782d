/*
 * Builds a vertical alignment from a whitespace-separated text file of profile points and adds it
 * to the given profile view, registering its serial number with the imported data block. The
 * constructor does all the work: it skips four header lines, parses each non-empty line with
 * ReadNylLine, uses the first parsed point as the alignment start and appends every later point
 * either as a PI with a third value or as a plain VPI. Alongside, it writes matching command text
 * into the static strb buffer. Parse problems are collected as messages rather than thrown, and
 * the properties expose them after construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Brimeto.Util;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.KOF
{
	public class NylReader
	{
		private string filename;

		/// <summary>
		/// Counts successfully parsed data lines, not file lines; it decides which point is the
		/// start and is the number quoted in error messages.
		/// </summary>
		private int currentLine = 0;

		private List<string> _warnings = new List<string>();

		private List<string> _errors = new List<string>();

		/// <summary>
		/// Serial number of the alignment created by the constructor; stays 0 when the file does
		/// not exist.
		/// </summary>
		private uint serialNumber = 0u;

		/// <summary>
		/// Fixes the decimal separator to a dot so parsing does not depend on the current culture.
		/// </summary>
		private static NumberFormatInfo numberFormat = new NumberFormatInfo
		{
			NumberDecimalSeparator = "."
		};

		/// <summary>
		/// Shared by all instances and cleared by each constructor, so it holds only the command
		/// text of the most recent import.
		/// </summary>
		public static string strb = "";

		public NylReader(string fileName, ProfileView profileView, RawDataBlock importedFile)
		{
			// A missing file leaves only an error message; no alignment is created and filename
			// stays null.
			if (!File.Exists(fileName))
			{
				_errors.Add(StringTable.FileNotFound);
				return;
			}
			filename = fileName;
			StreamReader primarystream = new StreamReader(fileName);
			VerticalAlignment val = (VerticalAlignment)profileView.Add(typeof(VerticalAlignment));
			val.Color = Color.LightYellow;
			serialNumber = val.SerialNumber;
			importedFile.RelatedObjects.Add(val.SerialNumber);
			strb = "";
			strb += InvariantStrings.ProfileHeader;
			string name = new FileInfo(fileName).Name.Replace(new FileInfo(fileName).Extension, "");
			val.Name = name + "-Profile";
			strb += string.Format(InvariantStrings.AlignCreate, InvariantStrings.AlignTypeVertical);
			// The first four lines are treated as a header and discarded; a shorter file just
			// makes the loop start on a null line and end at once.
			primarystream.ReadLine();
			primarystream.ReadLine();
			primarystream.ReadLine();
			primarystream.ReadLine();
			string text = primarystream.ReadLine();
			while (text != null)
			{
				try
				{
					if (text != "")
					{
						if (ReadNylLine(text, out double station, out double elevation, out double code))
						{
							currentLine++;
							// The first parsed point only sets the start station and elevation;
							// its third value is ignored.
							if (currentLine == 1)
							{
								val.BeginningStation = station;
								strb += string.Format(InvariantStrings.AlignBegSta, station.ToString());
								strb += string.Format(InvariantStrings.AlignBegEle, elevation.ToString());
								val.BeginningElevation = (Elevation)elevation;
							}
							else if (code != 0.0)
							{
								// A nonzero third value goes with the PI as a distance, so "250
								// 31.2 80" appends a PI at station 250, elevation 31.2 with 80,
								// while "250 31.2" or a third value of 0 gives a plain VPI.
								val.AppendPIVA(new HorizontalDistance(station), new Elevation(elevation), new Distance(code));
								strb += string.Format(InvariantStrings.AlignAppendPIVA, station.ToString(), elevation.ToString(), code.ToString());
							}
							else
							{
								val.AppendVPI(new HorizontalDistance(station), new Elevation(elevation));
								strb += string.Format(InvariantStrings.AlignAppendVPI, station.ToString(), elevation.ToString());
							}
						}
						else
						{
							FileInfo fileInfo = new FileInfo(fileName);
							string errorMessage = string.Format(StringTable.LineWasNotHandledCorrectly, currentLine) + "\t" + fileInfo.Name.ToLower() + "\t" + StringTable.LineNotHandledClassFirstIdentification;
							// An unparsable line stops the whole import; points already appended
							// stay in the alignment.
							AddErrorMessage(errorMessage);
							return;
						}
					}
				}
				catch (FormatException)
				{
					// A format error only records a message, and reading continues with the next
					// line.
					AddErrorMessage(string.Format(StringTable.NumberCouldNotBeConvertedCorrectly, currentLine));
				}
				catch (Exception)
				{
					// Any other exception records its message and stops reading.
					AddErrorMessage(string.Format(StringTable.LineWasNotHandledCorrectly, currentLine));
					val = null;
					return;
				}
				text = primarystream.ReadLine();
			}
		}

		/// <summary>
		/// Parses the first three whitespace-separated tokens as station, elevation and event value
		/// with the dot format; extra tokens are ignored and missing ones leave 0. On failure all
		/// outputs are 0. Leading or trailing whitespace creates an empty token, which fails
		/// parsing in the first three positions, so " 100 25" and "100 25 " both return false.
		/// </summary>
		internal static bool ReadNylLine(string nylLine, out double station, out double elevation, out double vEvent)
		{
			station = 0.0;
			double tmpstation = 0.0;
			double tmpelev = 0.0;
			int prevCodesFound = 0;
			double tmpvEvent = 0.0;
			elevation = 0.0;
			vEvent = 0.0;
			string[] array = Regex.Split(nylLine, "\\s+");
			for (int i = 0; i < array.Length; i++)
			{
				string text = array[i];
				prevCodesFound++;
				if (prevCodesFound == 1)
				{
					if (double.TryParse(text, NumberStyles.Float, numberFormat, out tmpstation))
					{
						continue;
					}
					return false;
				}
				if (prevCodesFound == 2)
				{
					if (!double.TryParse(text, NumberStyles.Float, numberFormat, out tmpelev))
					{
						return false;
					}
				}
				else if (prevCodesFound == 3 && !double.TryParse(text, NumberStyles.Float, numberFormat, out tmpvEvent))
				{
					return false;
				}
			}
			station = tmpstation;
			elevation = tmpelev;
			vEvent = tmpvEvent;
			return true;
		}

		private void AddWarningMessage(string message)
		{
			_warnings.Add(message);
		}

		private void AddErrorMessage(string message)
		{
			_errors.Add(message);
		}

		internal string Filename
		{
			get
			{
				return filename;
			}
		}

		internal int CurrentLine
		{
			get
			{
				return currentLine;
			}
		}

		internal string[] WarningMessages
		{
			get
			{
				// ToArray hands out a new array each call, so callers cannot change the collected
				// messages.
				return _warnings.ToArray();
			}
		}

		internal string[] ErrorMessages
		{
			get
			{
				return _errors.ToArray();
			}
		}

		internal uint SerialNumber
		{
			get
			{
				return serialNumber;
			}
		}
	}
}
