/*
 * Holds the line number style settings and works out how far a line number is moved from its
 * anchor. The two copying constructors transfer every setting, including Format. GetOffsetVector
 * combines Offset, Deployment, Rotate and AngleV into a single vector.
 */
using Itjp.Ijcad.Geometry;

namespace EVNETO.ProjectObject;

/// <summary>
///     行番号スタイルの設定クラス
/// </summary>
public class StyleLineNumber
{
    public string Prefix = ""; // 頭文字
    public int StartNumber = 1; // 起動番号
    public string Suffix = ""; // 接尾語
    public int Countup = 1; // 繰上
    public int Rotate; // 回転(0:しない 1:する)
    public int Position; // 位置(0:なし 1:分岐 2:終端 3:図幅 4:シート幅 5:シート高さ)
    public int Deployment; // 配置(0:上 1:中央 2:下)
    public double Offset = 0.5; // 行番号オフセット距離[mm]
    public int Digits = 1; // 行番号の桁数
    public int AngleV = 90; // 垂直回路の行番号を90°|270°に回転させる
    public double Radian; //文字角度(0:0度,1:90度,2:180度,3:270度)
    public double TextHeight; //文字高さ
    public bool Kakutei; //確定

    /// <summary>
    /// Backing field for Format.
    /// </summary>
    private string _formatStr = string.Empty;

    public StyleLineNumber()
    {
    }

    public StyleLineNumber(StyleLineNumber style)
    {
        Prefix = style.Prefix;
        StartNumber = style.StartNumber;
        Suffix = style.Suffix;
        Countup = style.Countup;
        Rotate = style.Rotate;
        Position = style.Position;
        Deployment = style.Deployment;
        Offset = style.Offset;
        Digits = style.Digits;
        AngleV = style.AngleV;
        Radian = style.Radian;
        TextHeight = style.TextHeight;
        Kakutei = style.Kakutei;
        Format = style.Format;
    }

    public StyleLineNumber(StyleLineNumber style, int pageNumber, string location)
    {
        Prefix = style.Prefix;
        StartNumber = style.StartNumber;
        Suffix = style.Suffix;
        Countup = style.Countup;
        Rotate = style.Rotate;
        Position = style.Position;
        Deployment = style.Deployment;
        Offset = style.Offset;
        Digits = style.Digits;
        AngleV = style.AngleV;
        Radian = style.Radian;
        TextHeight = style.TextHeight;
        Kakutei = style.Kakutei;
        Format = style.Format;
    }

    /// <summary>行番号フォーマット(試験的実装)</summary>
    public string Format
    {
        // A null stored through the setter is replaced by an empty string on first read, so Format
        // never returns null.
        get => _formatStr ??= string.Empty;
        set => _formatStr = value;
    }

    /// <summary>
    ///     行番号配置方法と角度による移動ベクトルを取得します
    /// </summary>
    public Vector3d GetOffsetVector(bool isHorizontal)
    {
        // Deployment 0 keeps +Offset, 1 gives zero and 2 negates it; any other value leaves Offset
        // unchanged. For example, Offset 0.5 with Deployment 2 gives -0.5.
        double offset = Offset;
        switch (Deployment)
        {
            case 0:
                offset *= 1;
                break; // 上
            case 1:
                offset *= 0;
                break; // 中央
            case 2:
                offset *= -1;
                break; // 下
        }

        Vector3d offsetVec;
        // Horizontal circuits, or rotated text, shift along Y. Vertical circuits shift along X,
        // positive only when AngleV is 270; with AngleV 90, Offset 0.5 and Deployment 0 the result
        // is (-0.5, 0, 0).
        if (isHorizontal || Rotate == 1)
        {
            offsetVec = new Vector3d(0, offset, 0);
        }
        else
        {
            int llfactor = AngleV == 270 ? 1 : -1;
            offsetVec = new Vector3d(llfactor * offset, 0, 0);
        }

        return offsetVec;
    }
}
