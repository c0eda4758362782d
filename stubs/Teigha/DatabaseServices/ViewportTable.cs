// Stand-in for the CAD library's Teigha.DatabaseServices.ViewportTable: the table of model-space view records.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class ViewportTable : SymbolTable
    {
    }
}
