namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public enum SubGeometryType {

}

}
