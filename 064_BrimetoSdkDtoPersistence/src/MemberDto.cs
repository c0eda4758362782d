/*
 * Generic base that stores a member's value and passes every assignment through the virtual
 * Validate. Validate runs before the field is written, so a rejected value leaves the old one in
 * place. The default rejects null, but for value-type members the null test is never true. Until
 * first set, a reference-type Value is null.
 */
using System;

namespace Brimeto.Sdk.Dto.Persistence
{
    public abstract class MemberDto<MemberType> : MemberInformationDto
    {
        private MemberType _Value;

        public MemberType Value
        {
            get => _Value;
            set
            {
                Validate(value);
                _Value = value;
            }
        }
        
        protected virtual void Validate(MemberType value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value), $"{nameof(value)} is null");
            }
        }

        public override object GetValue()
        {
            return Value;
        }

        public override string ToString()
        {
            return $"{GetType().Name}[{nameof(Name)}={Name},{nameof(Value)}={Value},{nameof(DataType)}={DataType},{nameof(IsArray)}={IsArray},{nameof(ArrayDimensions)}={ArrayDimensions}]";
        }
    }
}
