/*
 * Holds five string attributes of a wire with value equality. Two instances are equal when all
 * five strings match, and the hash agrees with that, so instances can serve as dictionary or set
 * keys.
 */
namespace EVNETO.ProjectObject
{
    /// <summary>
    /// 線種、色情報。
    /// </summary>
    public class WireDefinition
    {
        public string WireName { get; set; }
        public string Color { get; set; }
        public string Kind { get; set; }
        public string Width { get; set; }
        public string Desc { get; set; }

        public WireDefinition(string wireName, string color, string kind, string width, string desc)
        {
            this.WireName = wireName;
            this.Color = color;
            this.Kind = kind;
            this.Width = width;
            this.Desc = desc;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public WireDefinition(WireDefinition src)
        {
            this.WireName = src.WireName;
            this.Color = src.Color;
            this.Kind = src.Kind;
            this.Width = src.Width;
            this.Desc = src.Desc;
        }

        /// <summary>
        /// The fields are empty strings, not null, so an instance with null fields differs from the
        /// default.
        /// </summary>
        public static WireDefinition GetDefault()
        {
            return new WireDefinition("", "", "", "", "");
        }

        #region Equals Override
        /// <summary>
        /// 等値判定
        /// </summary>
        protected bool Equals(WireDefinition other)
        {
            // string.Equals compares ordinally and treats two nulls as equal.
            return string.Equals(WireName, other.WireName) &&
                   string.Equals(Color, other.Color) &&
                   string.Equals(Kind, other.Kind) &&
                   string.Equals(Width, other.Width) &&
                   string.Equals(Desc, other.Desc);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The runtime types must match exactly, so an instance of a derived type never equals
            // a base instance.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((WireDefinition) obj);
        }

        
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-xor wrap on overflow instead of throwing; a null
            // field contributes 0.
            unchecked
            {
                int hashCode = (WireName != null ? WireName.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Color != null ? Color.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Kind != null ? Kind.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Width != null ? Width.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Desc != null ? Desc.GetHashCode() : 0);
                return hashCode;
            }
        }

        public static bool operator ==(WireDefinition left, WireDefinition right)
        {
            // object.Equals handles nulls: two nulls are equal and one null is not; otherwise the
            // override above decides.
            return object.Equals(left, right);
        }

        public static bool operator !=(WireDefinition left, WireDefinition right)
        {
            return !object.Equals(left, right);
        }
        #endregion
    }
}
