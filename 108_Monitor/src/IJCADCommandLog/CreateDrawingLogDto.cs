/*
 * Data-contract body for creating a monitor log, filled by CommandLogFile.ToCreateDrawingLogDto.
 */
using System.Runtime.Serialization;
using Monitor.Util;

namespace Monitor.IJCADCommandLog
{
    [DataContract]
    public class CreateDrawingLogDto
    {
        [DataMember] public string watcherId = "";

        [DataMember] public string startAt = "";

        public CreateDrawingLogDto()
        {
        }
    }
}
