using Borland.Delphi;

namespace DQMlayer
{
    /// <summary>
    /// A list of layers, by position or by id (the manager keeps one of each).
    /// </summary>
    [TUnitNameAttribute("DQMlayer")]
    public class TDQMLayerList : Borland.Vcl.TObjectList
    {
        public new TDQMLayer this[int index]
        {
            get { return (TDQMLayer)Get(index); }
            set { Put(index, value); }
        }
    }
}
