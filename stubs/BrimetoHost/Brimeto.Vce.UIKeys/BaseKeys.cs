// Stand-in for Brimeto.Vce.UIKeys.BaseKeys of the host application's SDK: the UI's shared key names (imported statically by the parts).
namespace Brimeto.Vce.UIKeys
{
  public static class BaseKeys
  {
  }
}
