using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.PageObject
{
    /// <summary>
    /// A line or label drawn as part of a drawing frame's address grid; its extended data marks it
    /// so the frame's entities can be found and removed together.
    /// </summary>
    public class ZuwakuEntitySymbol : Common.Symbol.Symbol
    {
        public ZuwakuEntitySymbol(ObjectId objId) : base(objId)
        {
        }
    }
}
