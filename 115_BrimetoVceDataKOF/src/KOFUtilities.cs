using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.KOF
{
  class KOFUtilities
  {
  }
}
