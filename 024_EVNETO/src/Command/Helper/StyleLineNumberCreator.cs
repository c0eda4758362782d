using EVNETO.ProjectObject;

namespace EVNETO.Command.Helper
{
   // 回線番号の種類を生成するインターフェイス
   public interface StyleLineNumberCreator
   {
      // 現在の回線種類のインスタンスを返す
      ProjectObject.StyleLineNumber GetCurrentStyle();

      // 回線種類を次のものにインクリメントして、インスタンスを返す
      ProjectObject.StyleLineNumber NextAndGetStyle();
   }
}
