/*
 * Exposes a native design model pointer as a public field; ConvertFromGEN returns 0 for any string
 * without reading it.
 */
namespace Brimeto.Oblerex.Data.Novapoint.Wrapper
{
    public class CqVipsInterfaceWrapper
    {
        #region constructor
        public CqVipsInterfaceWrapper()
        {
        }
        #endregion

        #region method


        public int ConvertFromGEN(string str)
        {
            return 0;
        }

        #endregion

        #region fields
        public unsafe NpDesignModel.CDesignModel* aDesignModel;
        #endregion
    }
}
