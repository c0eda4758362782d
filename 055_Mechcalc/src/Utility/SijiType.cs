namespace Mechcalc.Utility;

/// <summary>画面から入力される支持条件</summary>
public enum SijiType
{
    /// <summary>
    /// Implicit values follow declaration order, so inserting a member renumbers later ones.
    /// </summary>
    Fixed,          // 固定
    Support,        // 支持
    MoveSupport,    // 移動制限
    Guide,          // 方向制限
    F,              // 集中荷重
    M,              // モーメント荷重
    DStart,         // 分割荷重始点
    DEnd,           // 分割荷重終点
    Union,          // 等分布荷重接続
    Term            // 分布荷重終点
}
