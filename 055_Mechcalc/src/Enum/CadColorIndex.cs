/*
 * Names CAD color index numbers as short constants; 0 and 256 mean the color comes from the block
 * or the layer rather than a fixed color.
 */
namespace Mechcalc.Enum
{
  /// <summary>
  /// CAD色を表すインデックス
  /// </summary>
  internal class CadColorIndex
  {
    public const short ByBlock = 0;
    public const short Red = 1;
    public const short Yellow = 2;
    public const short Green = 3;
    public const short Cyan = 4;
    public const short Blue = 5;
    public const short Magenta = 6;
    public const short BlackWhite = 7;
    public const short Gray = 8;
    public const short LightGray = 9;
    public const short ByLayer = 256;
  }
}
