// Stand-in for Brimeto.Vce.Core.Query.RelationalOperator of the host application's SDK: the test a selection
// applies to the field it reads from each member.
using System;

namespace Brimeto.Vce.Core.Query
{
    public class RelationalOperator
    {
        private readonly Func<object, bool> test;

        public RelationalOperator(Func<object, bool> test)
        {
            this.test = test ?? throw new ArgumentNullException(nameof(test));
        }

        public bool Evaluate(object fieldValue) => test(fieldValue);
    }
}
