namespace Mechcalc.Enum;

/// <summary>
/// Values are set explicitly; keep the existing numbers when adding members.
/// </summary>
public enum PropertyType {
	Table = 0,       // 表
	ArrowS = 1,      // 同時曲げ CP矢印
	ArrowF = 2,      // たわみ CP矢印
	Arrow1 = 3,
	Arrow2 = 4,
	Circle = 5,      // CP円
	Region = 6,      // 境界線
	Siji = 7,        // 支持条件
	Hari = 8,        // 構造線
	Polyline1 = 9,
	Polyline2 = 10,
	Donut = 11,
	PolylineText = 12
}
