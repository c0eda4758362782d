// Stand-in for Brimeto.Vce.Units.Linear of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.UnitServices;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    /// <summary>The project's length units, each found by its type.</summary>
    public class Linear : LinearUnits
    {
        public ILinearUnit Find(LinearType type) => new LinearUnit(type == LinearType.Display || type == LinearType.None ? DisplayType : type, Decimals);

        public IDictionary<LinearType, ILinearUnit> Units =>
            Enum.GetValues(typeof(LinearType)).Cast<LinearType>().Distinct().ToDictionary(t => t, Find);
    
        /// <summary>Reads a length given in the input unit (a unit abbreviation may follow) and returns it in the output unit.</summary>
        public double Parse(string text, LinearType input, LinearType output, out LinearType unitsRead, NumericParseProperties properties)
        {
            if (string.IsNullOrWhiteSpace(text))
                throw new UnitsException("No value to read.");
            text = text.Trim();
            unitsRead = input;
            if (properties?.AllowUnitSuffix != false)
            {
                if (text.EndsWith("ft", StringComparison.OrdinalIgnoreCase)) { unitsRead = LinearType.Foot; text = text.Substring(0, text.Length - 2).Trim(); }
                else if (text.EndsWith("m", StringComparison.OrdinalIgnoreCase)) { unitsRead = LinearType.Meter; text = text.Substring(0, text.Length - 1).Trim(); }
            }
            if (!double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var value))
                throw new UnitsException("Not a length: " + text);
            return Convert(value, unitsRead, output);
        }

        public double Parse(string text, LinearType input, LinearType output, out LinearType unitsRead) => Parse(text, input, output, out unitsRead, null);

        public delegate void LinearUnitChangeEventDelegate(object sender);

        /// <summary>Raised when the length unit changes (with the unit-change event of the project's units; a handler is added
        /// and removed as the same method on the same object).</summary>
        public new event LinearUnitChangeEventDelegate LinearUnitChangeEvent
        {
            add { base.LinearUnitChangeEvent += AsUnitChangeHandler(value); }
            remove { base.LinearUnitChangeEvent -= AsUnitChangeHandler(value); }
        }

        private static UnitChangeEventHandler AsUnitChangeHandler(LinearUnitChangeEventDelegate handler)
            => handler == null ? null : (UnitChangeEventHandler)Delegate.CreateDelegate(typeof(UnitChangeEventHandler), handler.Target, handler.Method);
            public Linear() { }

        /// <summary>A length in the given unit (the limits of the parts' distance boxes).</summary>
        public Linear(LinearType type, double length)
        {
            LengthType = type;
            Length = length;
        }

        public LinearType LengthType { get; }
        public double Length { get; }

        /// <summary>The length in metres.</summary>
        public static implicit operator double(Linear linear) => linear.Convert(linear.Length, linear.LengthType, LinearType.Meter);

        /// <summary>What formats lengths: the units themselves, with their format properties.</summary>
        public Linear Formatter => this;
    }

}
