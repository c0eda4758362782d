// Stand-in for Brimeto.Vce.Units.Time of the host application's SDK: dates and times shown in the project's format.
using System;
using System.Globalization;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class Time : IUnit<TimeType, DateTime>
    {
        public TimeType DisplayType { get; set; } = TimeType.Display;
        public FormatProperties Properties { get; } = new FormatProperties();
        IFormatProperties IUnitBase.Properties => Properties;

        public string Format(DateTime value) => value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        public string Format(DateTime value, FormatProperties properties) => Format(value);

        public DateTime Parse(string text) => DateTime.Parse(text, CultureInfo.InvariantCulture);
    }
}
