/*
 * Non-generic base for all member DTOs, which lets mixed members share one array. Name starts
 * empty and refuses null, so it is never null. Subclasses supply the value, DataType, array flag
 * and rank.
 */
using System;

namespace Brimeto.Sdk.Dto.Persistence
{
    public abstract class MemberInformationDto
    {
        private string _Name = string.Empty;

        public string Name
        {
            get => _Name;
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(nameof(value), $"{nameof(value)} is null");
                }
                _Name = value;
            }
        }

        public abstract object GetValue();
        public abstract DataType DataType { get; }
        public abstract bool IsArray { get; }
        public abstract int ArrayDimensions { get; }
    }
}
