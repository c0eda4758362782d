/*
 * Describes a battery either by reading the one-value files of a Linux power_supply directory or
 * by building a fake one. The private directory constructor reads every attribute through
 * ReadFileFirstLine and ReadFileFirstLineInt. Those helpers turn a missing, unreadable or
 * unparsable file into an empty string or a per-field fallback, so building from a directory does
 * not throw on absent attributes. The fake constructor sets the given capacity, fixed strings and
 * random numbers instead.
 */
namespace Brimeto.Rw.Core.IMU.Models.Diagnostics
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.IO;

	public class PowerSupply
	{
		public static PowerSupply FromLinuxDirectory(string path)
		{
			return new PowerSupply(path);
		}

		/// <summary>
		/// Get capacity value for specified power supply.
		/// </summary>
		/// <param name="path">Directory where "capacity" file is located.</param>
		/// <param name="fallbackValue">Value to return when capacity is unavailable.</param>
		public static int CapacityFromLinuxDirectory(string path, int fallbackValue = 100)
		{
			// If the file is missing or not an integer the result is fallbackValue, which defaults
			// to 100.
			return ReadFileFirstLineInt(Path.Combine(path, "capacity"), fallbackValue);
		}

		/// <summary>
		/// Only the capacity is meaningful here; the other fields are random or fixed values.
		/// </summary>
		public static PowerSupply FakeSupply(int capacity)
		{
			return new PowerSupply(capacity);
		}

		/// <summary>
		/// This constructor leaves every property at its default, such as Capacity 0 and IsPresent
		/// false.
		/// </summary>
		[Obsolete("CTOR for JSON deserialization only")]
		public PowerSupply()
		{
		}

		[SuppressMessage("Microsoft.Security", "CA5394")]
		[SuppressMessage("Microsoft.Globalization", "CA1303", Justification="It's not (yet) used in UI.")]
		private PowerSupply(int capacity)
		{
			// A new Random is created per instance, so each fake supply gets different values.
			var r = new Random();

			this.Capacity = capacity;

			// NextDouble yields values in [0, 1).
			this.ChargeFull = r.NextDouble();
			this.ChargeFullDesign = r.NextDouble();
			this.ChargeNow = r.NextDouble();
			this.CurrentNow = r.NextDouble();
			this.EnergyFull = r.NextDouble();
			this.EnergyFullDesign = r.NextDouble();
			this.EnergyNow = r.NextDouble();
			this.Health = "Unknown";
			this.Manufacturer = ("DummyCorp");
			this.ModelName = "10000X";
			this.IsPresent = true;
			this.SerialNumber = ("json.duck");
			this.Status = ("unknown");
			this.Technology = ("Lolium-Ion");
			this.Temperature = 999;
			// The upper bound is exclusive, so these range from 0 to 998.
			this.TimeToEmptyAvg = r.Next(0,999);
			this.TimeToFullAvg = r.Next(0, 999);
			this.Type = ("Battery");
			this.VoltageMaxDesign = r.NextDouble();
			this.VoltageMinDesign = r.NextDouble();
			this.VoltageNow = r.NextDouble();
		}

		[SuppressMessage("Microsoft.Globalization", "CA1303", Justification="It's not (yet) used in UI.")]
		private PowerSupply(string directory)
		{
			// Adding a trailing separator lets the attribute names below be appended by plain
			// concatenation. An empty path throws IndexOutOfRangeException here.
			if (directory[directory.Length - 1] != Path.DirectorySeparatorChar)
				directory = directory + Path.DirectorySeparatorChar;

			// A fallback of -1 separates a missing capacity file from a real reading of 0.
			this.Capacity = ReadFileFirstLineInt(directory + "capacity", -1);
			// Linux power_supply files report micro-units, so 2500000 becomes 2.5. Values beyond
			// the int range fail to parse and give 0.
			this.ChargeFull = ReadFileFirstLineInt(directory + "charge_full", 0) / 1e6;
			this.ChargeFullDesign = ReadFileFirstLineInt(directory + "charge_full_design", 0) / 1e6;
			this.ChargeNow = ReadFileFirstLineInt(directory + "charge_now", 0) / 1e6;
			this.CurrentNow = ReadFileFirstLineInt(directory + "current_now", 0) / 1e6;
			this.EnergyFull = ReadFileFirstLineInt(directory + "energy_full", 0) / 1e6;
			this.EnergyFullDesign = ReadFileFirstLineInt(directory + "energy_full_design", 0) / 1e6;
			this.EnergyNow = ReadFileFirstLineInt(directory + "energy_now", 0) / 1e6;
			this.Health = ReadFileFirstLine(directory + "health");
			this.Manufacturer = ReadFileFirstLine(directory + "manufacturer");
			this.ModelName = ReadFileFirstLine(directory + "model_name");
			// An empty result from a missing file is not "0", so a supply without a "present" file
			// counts as present.
			this.IsPresent = ReadFileFirstLine(directory + "present").Trim() != "0";
			this.SerialNumber = ReadFileFirstLine(directory + "serial_number");
			this.Status = ReadFileFirstLine(directory + "status");
			this.Technology = ReadFileFirstLine(directory + "technology");
			// The file holds tenths of a degree, so 253 becomes 25.3. A missing file gives -10 /
			// 10.0 = -1.0.
			this.Temperature = ReadFileFirstLineInt(directory + "temp", -10) / 10.0;
			this.TimeToEmptyAvg = ReadFileFirstLineInt(directory + "time_to_empty_avg", 0);
			this.TimeToFullAvg = ReadFileFirstLineInt(directory + "time_to_full_avg", 0);
			this.Type = ReadFileFirstLine(directory + "type");
			this.VoltageMaxDesign = ReadFileFirstLineInt(directory + "voltage_max_design", 0) / 1e6;
			this.VoltageMinDesign = ReadFileFirstLineInt(directory + "voltage_min_design", 0) / 1e6;
			this.VoltageNow = ReadFileFirstLineInt(directory + "voltage_now", 0) / 1e6;
		}

		public int Capacity { get; set; }

		public double ChargeFull { get; set; }

		public double ChargeFullDesign { get; set; }

		public double ChargeNow { get; set; }

		public double CurrentNow { get; set; }

		public double EnergyFull { get; set; }

		public double EnergyFullDesign { get; set; }

		public double EnergyNow { get; set; }

		public string Health { get; set; }

		public string Manufacturer { get; set; }

		public string ModelName { get; set; }

		public bool IsPresent { get; set; }

		public string SerialNumber { get; set; }

		public string Status { get; set; }

		public string Technology { get; set; }

		public double Temperature { get; set; }

		public int TimeToEmptyAvg { get; set; }

		public int TimeToFullAvg { get; set; }

		public string Type { get; set; }

		public double VoltageMaxDesign { get; set; }

		public double VoltageMinDesign { get; set; }

		public double VoltageNow { get; set; }

		[SuppressMessage("Microsoft.Globalization", "CA1303", Justification="It's not (yet) used in UI.")]
		public override string ToString()
		{
			// Absent supplies print "no battery", and present ones print only the capacity, such
			// as "87%".
			if (!this.IsPresent)
				return "no battery";
			return string.Format(NumberFormatInfo.InvariantInfo, "{0}%", this.Capacity);
		}

		[SuppressMessage("Microsoft.Reliability", "CA2000")]
		[SuppressMessage("Microsoft.Design", "CA1031", Justification="It's called only where failures are tolerable.")]
		private static string ReadFileFirstLine(string path)
		{
			// A missing file returns an empty string without opening anything.
			if (!File.Exists(path))
				return string.Empty;

			try
			{
				FileStream fs;
				StreamReader sr;
				using (fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					using (sr = new StreamReader(fs))
					{
						// The whole file is read and trimmed, not just its first line, so content
						// with several lines fails a later integer parse.
						return sr.ReadToEnd().Trim();
					}
				}
			}
			catch (Exception)
			{
				// Any read failure, including a file that vanishes after the existence check,
				// becomes an empty string.
				return string.Empty;
			}
		}

		[SuppressMessage("Microsoft.Globalization", "CA1303", Justification="It's not (yet) used in UI.")]
		private static int ReadFileFirstLineInt(string path, int fallbackValue)
		{
			int value;
			var text = ReadFileFirstLine(path);
			// Empty or non-numeric text such as "Full" fails TryParse and yields fallbackValue.
			if (int.TryParse(text, out value))
				return value;
			return fallbackValue;
		}
	}
}
