/*
 * Base for the outline entities. Each Calc method returns zero and GetScStCandidates returns null
 * unless a subclass overrides it, and Sign is the factor that subclasses apply to their results.
 */
using System.Collections.Generic;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Mechcalc.Utility;

namespace Mechcalc.Dwg
{
    class EntityEx
    {
        // 矩形の下側エンティティなら-1.0, 上側エンティティなら1.0
        protected double Sign = 1.0;

        public Point3d Sp {
            get;
            set;
        }

        public Point3d Ep {
            get;
            set;
        }


        // 矩形の下側エンティティならReverse()を呼び出す(Signフィールドがデフォルトの1.0なので)
        public void Reverse() {
            // Multiplying rather than assigning makes Reverse a toggle, so calling it twice
            // restores 1.0.
            Sign *= -1.0;
        }

        public virtual double CalcA(Vector3d ofs) {
            return 0.0;
        }

        public virtual double CalcSx() {
            return 0.0;
        }
        public virtual double CalcSy() {
            return 0.0;
        }
        public virtual double CalcIxx() {
            return 0.0;
        }
        public virtual double CalcIyy() {
            return 0.0;
        }
        public virtual double CalcIxy() {
            return 0.0;
        }

        public virtual List<Vector3d> GetScStCandidates(Point3d ofs, double ang) {
            return null;
        }
    }
}
