/*
 * Collects the vertex coordinates passed to AddVertex in a growable TWorldPoint array, with
 * VertexCount marking how many leading slots are in use. The other members pass object and class
 * queries (freeing, class name, parent, method and field lookup, message dispatch) on to
 * Borland.Delphi.TObjectHelper. The static ones first cast their CallbackInstance to a class
 * reference.
 */
namespace NFFUtils {
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DCEMemory.Units;
    using MapCtrlsDecls;
    using NFFTypes.Units;
    using NFFUtils.Units;
    using Pas_DECL.Units;
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using BrimetoGDTIC.Units;

    [TUnitName("NFFUtils")]
    public partial class TAddVertexCallbackClass {
        /// <summary>
        /// Capacity grows in steps of 20, so the array length can exceed VertexCount, and only the
        /// first VertexCount entries hold vertices.
        /// </summary>
        public TWorldPoint[] Vertices;

        public int VertexCount;

        /// <summary>
        /// Vertices starts as null and is first allocated by AddVertex.
        /// </summary>
        public TAddVertexCallbackClass() {
            this.VertexCount = 0;
        }

        /// <summary>
        /// The count is raised first and then compared with the current capacity. For example, the
        /// 21st vertex finds 21 &gt; 20, so a 40-slot array is made, the 20 old points are copied,
        /// and the new point is stored at index 20. Only X and Y are stored.
        /// </summary>
        public void AddVertex([In] double vx, [In] double vy, [In] TDecompositionVertexLocation VertexLocation) {
            this.VertexCount = this.VertexCount + 1;
            int capacity = (this.Vertices == null) ? 0 : this.Vertices.Length;
            if (this.VertexCount > capacity) {
                TWorldPoint[] grown = new TWorldPoint[capacity + 20];
                if (this.Vertices != null) {
                    Array.Copy(this.Vertices, grown, this.Vertices.Length);
                }
                this.Vertices = grown;
            }
            this.Vertices[this.VertexCount - 1].X = vx;
            this.Vertices[this.VertexCount - 1].Y = vy;
        }

        public void Free() {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(Borland.Delphi.ClassReference))]
        public Borland.Delphi.ClassReference ClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Static class-level helpers: Self is cast to a class reference and the call is forwarded
        /// to TObjectHelper.
        /// </summary>
        [TMethodAttribute(4)]
        public static string ClassName(CallbackInstance Self) {
            return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.ClassReference)Self);
        }

        [TMethodAttribute(4)]
        public static bool ClassNameIs(CallbackInstance Self, [In] string Name) {
            return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.ClassReference)Self, Name);
        }

        [TMethodAttribute(4)]
        [return: TAliasType(typeof(Borland.Delphi.ClassReference))]
        public static Borland.Delphi.ClassReference ClassParent(CallbackInstance Self) {
            return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.ClassReference)Self);
        }

        [TMethodAttribute(4)]
        public static Type ClassInfo(CallbackInstance Self) {
            return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.ClassReference)Self);
        }

        [TMethodAttribute(4)]
        public static bool InheritsFrom(CallbackInstance Self, Borland.Delphi.ClassReference AClass) {
            return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.ClassReference)Self, AClass);
        }

        [TMethodAttribute(4)]
        public static MemberInfo MethodAddress(CallbackInstance Self, [In] string AName) {
            return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.ClassReference)Self, AName);
        }

        [TMethodAttribute(4)]
        public static string MethodName(CallbackInstance Self, MemberInfo ACode) {
            return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.ClassReference)Self, ACode);
        }

        public object FieldAddress([In] string AName) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
