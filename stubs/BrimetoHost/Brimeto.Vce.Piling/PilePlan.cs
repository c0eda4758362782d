// Stand-in for Brimeto.Vce.Piling.PilePlan of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Vce.Piling
{
    public class PilePlan
    {
    }
}
