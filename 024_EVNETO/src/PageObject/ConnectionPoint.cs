/*
 * Describes one connection point of a circuit symbol. It is parsed from a block attribute tag made
 * of POINT, a two-digit index and a one-letter direction code, and holds an offset relative to the
 * symbol origin. GetPoint makes the offset absolute by adding a base point. GetAttributeKey
 * rebuilds the tag from the index and direction.
 */
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>
    /// 回路記号の接点
    /// </summary>
    public class ConnectionPoint
    {
        /// <summary>
        /// Zero-pads to at least two digits; e.g. 3 gives "03", while 123 stays "123".
        /// </summary>
        private static readonly string FormatNo = "{0:D2}";

        private int index;
        private string no;
        private Direction direction;
        private Vector3d point;


        /// <summary>
        /// 属性キーを取得する。
        /// </summary>
        /// <param name="index">端子番号</param>
        /// <returns>属性キー</returns>
        public static string GetAttributeKey(int index)
        {
            return "POINT" + string.Format(FormatNo, index);
        }


        /// <summary>
        /// 文字列は属性値であるか。
        /// </summary>
        /// <param name="key">指定文字列</param>
        /// <returns>接続点属性であるか否かの真偽</returns>
        public static bool IsAttributeKey(string key)
        {
            // Only checks for the POINT prefix and an exact length of eight characters (prefix,
            // two index characters, one direction character); the digits and the code are
            // validated in CreateFromAttribute.
            return (null != key) && (key.Length == "POINT".Length + 3) && key.StartsWith("POINT");
        }


        /// <summary>
        /// 属性文字列から図記号接続点情報を作成する。
        /// </summary>
        /// <param name="key">指定文字列</param>
        /// <param name="point">接続点</param>
        /// <returns>シンボル接続点情報</returns>
        public static ConnectionPoint CreateFromAttribute(string key, Vector3d point)
        {
            int index;
            // Non-numeric index characters give null instead of throwing.
            if (!int.TryParse(key.Substring("POINT".Length, 2), out index))
            {
                return null;
            }

            // The eighth character is the direction code; a code DirectionExt does not recognise
            // also gives null.
            Direction? direction = DirectionExt.FromSingleLetterCode(key.Substring("POINT".Length + 2, 1));
            return direction == null ? null : new ConnectionPoint(index, (Direction)direction, point);
        }


        public ConnectionPoint(int index, Direction direction, Vector3d point)
        {
            this.index = index;
            // The padded number is computed once, in the same form that GetAttributeKey produces.
            this.no = string.Format(FormatNo, index);
            this.direction = direction;
            this.point = point;
        }


        /// <summary>
        /// 端子インデックスを取得する【読み取り専用プロパティ】
        /// </summary>
        public int Index
        {
            get { return this.index; }
        }


        /// <summary>
        /// 方向を取得する【読み取り専用プロパティ】
        /// </summary>
        public Direction Direction
        {
            get { return this.direction; }
        }


        /// <summary>
        /// 水平配置か
        /// </summary>
        /// <returns>水平配置か否かの真偽</returns>
        public bool IsHorizontal()
        {
            return DirectionExt.IsHorizontal(this.direction);
        }


        /// <summary>
        /// 図記号原点から見た接続点座標を返す（相対座標）
        /// </summary>
        /// <returns>接続点の相対座標</returns>
        public Vector3d GetRelativePoint()
        {
            return this.point;
        }


        /// <summary>
        /// 図記号原点から見た接続点座標を返す（絶対座標）
        /// </summary>
        /// <param name="basePoint">図記号原点</param>
        /// <returns>接続点の絶対座標</returns>
        public Point3d GetPoint(Point3d basePoint)
        {
            // The absolute position is the symbol origin plus the stored relative offset.
            return basePoint + this.point;
        }


        /// <summary>
        /// 属性キーを取得する。
        /// </summary>
        /// <returns>属性キー</returns>
        public string GetAttributeKey()
        {
            // Rebuilds the tag, so a point parsed from a tag with a two-digit index maps back to
            // that same tag.
            return GetAttributeKey(this.index) + DirectionExt.ToSingleLetterCode(this.direction);
        }


        /// <summary>
        /// 図記号接続点情報を文字列化する。
        /// </summary>
        /// <returns>自己内容を示す文字列</returns>
        public override string ToString()
        {
            return this.GetAttributeKey();
        }
    }
}
