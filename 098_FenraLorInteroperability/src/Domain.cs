using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FenraLor.Interoperability
{
    /// <summary>
    /// A class representing a domain, which can be either a coded value domain, a 
    /// range domain or an inherited domain.
    /// </summary>
    [DataContract]
    [KnownType(typeof(RangeDomain))]
	[KnownType(typeof(CodedValueDomain))]
	public abstract class Domain
	{
        /// <summary>
        /// The name of the domain.
        /// </summary>
		[DataMember]
		public string Name;
        /// <summary>
        /// The data type of the domain values.
        /// </summary>
		[DataMember]
		public AttributeType AttributeType;

        /// <summary>
        /// The type of the domain, valid values include Range, CodedValue, and Inherits.
        /// </summary>
        [DataMember]
        public DomainType DomainType;
        /// <summary>
        /// Prevent the creation of a blank abstract domain.
        /// </summary>
        protected Domain()
        {
        }
    }

    /// <summary>
    /// A class representing a range domain, which has minimum and maximum values for a numeric field.
    /// </summary>
    [DataContract]
    public class RangeDomain : Domain
    {
        /// <summary>
        /// The maximum value for the range inclusive.
        /// </summary>
        [DataMember]
        public object MaxValue;
        /// <summary>
        /// The minimum value for the range inclusive.
        /// </summary>
        [DataMember]
        public object MinValue;

        /// <summary>
        /// Creates a RangeDomain object and sets the DomainType to Range.
        /// </summary>
        public RangeDomain()
        {
            // Sets the discriminator so readers can check DomainType instead of the runtime type.
            DomainType = DomainType.Range;
        }
    }

    /// <summary>
    /// A class representing a coded value domain, which is a collection of value and code pairs.
    /// </summary>
    [DataContract]
    public class CodedValueDomain : Domain
    {
        /// <summary>
        /// The collection of codes and values for this domain.
        /// </summary>
        [DataMember]
        public List<CodedValue> CodedValues;

        /// <summary>
        /// Creates a CodedValueDomain and sets the DomainType to CodedValue.
        /// </summary>
        public CodedValueDomain()
        {
            // CodedValues is not initialized and stays null until assigned.
            DomainType = DomainType.CodedValue;
        }

    }
}
