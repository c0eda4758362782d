namespace Mechcalc.Utility;

/// <remarks>
/// 構造に排他的演算子が使えないので、bool を byte で代用
/// </remarks>
public struct StructSiji
{
    /// <summary>スタート側からの長さ</summary>
    public double L;
    /// <summary>水平方向外力 [tf]</summary>
    public double Fx;
    /// <summary>鉛直方向外力 [tf]</summary>
    public double Fz;
    /// <summary>モーメント荷重 [tfm]</summary>
    public double M;
    /// <summary>分割荷重始点 [tf/m]</summary>
    public double Dx;
    /// <summary>分割荷重始点 [tf/m]</summary>
    public double Dz;
    /// <summary>分割荷重始点組立モーメント [tfm]</summary>
    public double Dm;
    /// <summary>分布荷重の変化点の X 軸方向外力 [tf]</summary>
    public double Wz;
    /// <summary>水平方向の移動制限 FALSE移動可能</summary>
    public byte IsValidFx;
    /// <summary>鉛直方向の移動制限 (0 移動可能,それ以外移動不可)</summary>
    public byte IsValidFz;
    /// <summary>回転制限 (0 回転可能,それ以外回転不可)</summary>
    public byte IsValidM;
}
