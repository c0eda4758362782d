/*
 * Stores two widths per crack vertex, the detected Width and a user-entered InputWidth. NaN means
 * the width is unset. Negative stored values read back as 0, while NaN passes through.
 * IsCreatedByUser is true only when Width is unset and InputWidth is set, and each setter
 * recomputes it.
 */
namespace GARTEBEX.Imaging.Model
{
    public class CrackPoint
    {
        private double m_Width;
        private double m_InputWidth;

        public CrackPoint()
        {
            m_Width = double.NaN;
            m_InputWidth = double.NaN;
            IsCreatedByUser = false;
        }

        public CrackPoint(CrackPoint obj) { DeepCloneMembers(obj); }

        /// <summary>
        /// The fields are set directly, so IsCreatedByUser keeps its default false whatever the two
        /// widths are.
        /// </summary>
        public CrackPoint(double width, double inputWidth)
        {
            m_Width = width;
            m_InputWidth = inputWidth;
        }

        public double Width
        {
            get
            {
                if (m_Width < 0)
                {
                    return 0;
                }
                return m_Width;
            }
            set
            {
                m_Width = value;
                UpdateIsCreatedByUser();
            }
        }

        public double InputWidth
        {
            get
            {
                if (m_InputWidth < 0)
                {
                    return 0;
                }
                return m_InputWidth;
            }
            set
            {
                m_InputWidth = value;
                UpdateIsCreatedByUser();
            }
        }

        public bool IsCreatedByUser { get; private set; }

        /// <summary>
        /// Copies through the getters, so negative source values arrive as 0. Each setter then
        /// recomputes IsCreatedByUser from the copied values. A null source leaves both widths at
        /// 0, not NaN.
        /// </summary>
        internal virtual void DeepCloneMembers(CrackPoint other)
        {
            if (other == null)
            {
                return;
            }
            this.Width = other.Width;
            this.InputWidth = other.InputWidth;
        }

        private void UpdateIsCreatedByUser()
        {
            if (double.IsNaN(this.Width) && !double.IsNaN(this.InputWidth))
            {
                this.IsCreatedByUser = true;
            }
            else
            {
                this.IsCreatedByUser = false;
            }
        }
    }
}
