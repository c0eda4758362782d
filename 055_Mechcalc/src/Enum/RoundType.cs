namespace Mechcalc.Enum;

/// <summary>
/// Implicit values 0, 1, 2 follow declaration order.
/// </summary>
public enum RoundType {
	Round,       // 丸め
	Up,          // 切上げ
	Down         // 切捨て
}

/// <summary>
/// 値分類
/// </summary>
public enum ValueCategory {
	I = 0,           // 断面二次モーメント
	ScSt = 1,        // 中立線具PC, PT
	Center = 2,      // 中心軌跡
	Angle = 3,       // 角度
	Area = 4,        // 面積
	Defline = 5,     // たわみ図
	Scale = 6,
	SijiFM = 7,
	SijiAngle = 8
}
