// Stand-in for Brimeto.Vce.Interfaces.Commands.Database of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Commands
{
    public class Database
    {
            public CsdRecords ZoneGroups { get; } = new CsdRecords();
        public CsdRecords Datums { get; } = new CsdRecords();
        public CsdRecords Geoids { get; } = new CsdRecords();
}
}
