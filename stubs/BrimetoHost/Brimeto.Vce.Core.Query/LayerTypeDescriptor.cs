// Stand-in for Brimeto.Vce.Core.Query.LayerTypeDescriptor of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    public sealed class LayerTypeDescriptor : TypeDescriptorBase
    {
        public static readonly LayerTypeDescriptor Instance = new LayerTypeDescriptor();
        public override Type ValueType => typeof(uint);

        /// <summary>The test of a layer field against a layer's serial number: operator 1 is "equal to".</summary>
        public RelationalOperator GetOperatorDelegate(IQueryFieldContext context, int operatorIndex, object value)
        {
            if (operatorIndex != 1)
                throw new NotSupportedException("operator " + operatorIndex);
            return new RelationalOperator(field => field != null && Convert.ToUInt32(field) == Convert.ToUInt32(value));
        }
    }
}
