/*
 * Enumerates four start kinds for multiple segments, with fixed integer values.
 */
namespace EVNETO.Command.Helper
{
   // 複数線分の開始種別
   public enum MultiSegmentsStartFlg
   {
      Horizontal = 0,
      Vertical = 1,
      Symbol = 2,
      Wire = 3,
   }
}
