using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
	/// <summary>
	/// スキーマを実装したデータ型の抽象クラス
	/// </summary>
	public abstract partial class Schemer
	{
		/// <summary>
		/// 進捗状況表示用のデリゲーターの定義
		/// </summary>
		public delegate void DlgProgress(string name, int MoleculeCnt, int Denominator);

		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected Schemer()
		{

		}

		/// <summary>
		/// XElementのデータを設定
		/// </summary>
		public abstract bool SetXElement(XElement xElement, List<XNamespace> nSpaceList);
	}
}
