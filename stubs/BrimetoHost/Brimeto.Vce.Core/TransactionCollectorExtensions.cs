// Stand-in for Brimeto.Vce.Core.TransactionCollectorExtensions of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public static class TransactionCollectorExtensions
    {
        /// <summary>Copies the source's body into the destination.</summary>
        public static void CopyBody(this ITransactionCollector transactionManager, IPersistState source, IPersistState destination, IDuplicatorInternals duplicator)
            => BodyTransact.CopyBody(transactionManager, destination, source, duplicator);
    }
}
