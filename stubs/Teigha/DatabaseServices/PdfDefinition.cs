// Stand-in for the CAD library's Teigha.DatabaseServices.PdfDefinition: the definition of a PDF underlay.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class PdfDefinition : UnderlayDefinition
    {
    }
}
