/*
 * Internal enum of three insert modes, each with a fixed integer value.
 */
namespace EVNETO.Command
{
   // 挿入モード
   internal enum InsertMode
   {
      Wire = 0,
      Senban = 1,
      AuxiliaryLine = 2,
   }
}
