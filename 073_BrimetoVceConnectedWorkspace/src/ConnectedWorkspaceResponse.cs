/*
 * Holds only a success flag, fixed at construction, with no data attached, unlike the generic
 * response.
 */
namespace Brimeto.Vce.ConnectedWorkspace
{
    public class ConnectedWorkspaceResponse
    {
        private readonly bool isSuccess;
        public bool IsSuccess
        {
            get
            {
                return this.isSuccess;
            }
        }
        public ConnectedWorkspaceResponse(bool isSuccess)
        {
            this.isSuccess = isSuccess;
        }
    }
}
