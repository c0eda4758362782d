/*
 * Holds the outcome of a call that returns data: passing data marks success, and the parameterless
 * constructor marks failure.
 */
namespace Brimeto.Vce.ConnectedWorkspace
{
    public class ConnectedWorkspaceResponse<TResponseData>
    {
        private readonly TResponseData responseData;
        public TResponseData ResponseData
        {
            get
            {
                return this.responseData;
            }
        }
        private readonly bool isSuccess;
        public bool IsSuccess
        {
            get
            {
                return this.isSuccess;
            }
        }
        public ConnectedWorkspaceResponse(TResponseData responseData)
        {
            this.responseData = responseData;
            this.isSuccess = true;
        }
        /// <summary>
        /// ResponseData stays at its type's default here, so check IsSuccess before using it.
        /// </summary>
        public ConnectedWorkspaceResponse()
        {
            this.isSuccess = false;
        }
    }
}
