/*
 * Contract for a sink that receives built events together with an optional client id.
 */
using ZensaRix.src.model;

namespace ZensaRix.src.datasource
{
    public interface IAnalyticsDataSource
    {
        void InitDataSource();

        void SendEvent(Event tcEvent, string clientID);
    }
}
