/*
 * Data-contract body for one command entry, holding its name and its start and end time strings,
 * filled by CommandLog.ToCreateCommandLogDto.
 */
using System.Runtime.Serialization;
using Monitor.Util;

namespace Monitor.IJCADCommandLog
{
    [DataContract]
    public class CreateCommandLogDto
    {
        [DataMember] public string commandName = "";

        [DataMember] public string startAt = "";

        [DataMember] public string endAt = "";

        public CreateCommandLogDto()
        {
        }
    }
}
