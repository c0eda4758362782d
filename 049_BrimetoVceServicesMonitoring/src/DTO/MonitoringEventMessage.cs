namespace Brimeto.Vce.Services.Monitoring.DTO
{
    /// <summary>
    /// Event envelope; the lowercase property names are kept as written, which also fixes their
    /// names under reflection-based serialization.
    /// </summary>
    public class MonitoringEventMessage
    {
        private string _type;
        private object _data;

        public string type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        /// <summary>
        /// The payload is read as dynamic: its members depend on type.
        /// </summary>
        public dynamic data
        {
            get
            {
                return this._data;
            }
            set
            {
                this._data = value;
            }
        }
    }
}
