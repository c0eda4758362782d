using EVNETO.GUI;
using EVNETO.PageObject;

namespace EVNETO.Common.Interaction
{
    /// <summary>
    /// What the cross reference dialog shows: the implementation fills the dialog's grid for the
    /// target symbol when the dialog loads.
    /// </summary>
    public interface IXrefBaseControl
    {
        void FormLoad(FormXRef form, PageSymbol target);
    }
}
