/*
 * Data-contract body for updating a monitor log with its file name, its times and all its command
 * entries. CommandLogFile.ToUpdateDrawingLogDto fills it and leaves both client fields empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Monitor.Util;

namespace Monitor.IJCADCommandLog
{
    [DataContract]
    public class UpdateDrawingLogDto
    {
        [DataMember] public string watcherId = "";

        [DataMember] public string name = "";

        [DataMember] public string clientId = "";

        [DataMember] public string clientName = "";

        [DataMember] public string startAt = "";

        [DataMember] public string endAt = "";

        [DataMember] public List<CreateCommandLogDto> commandLogs = new List<CreateCommandLogDto>();

        public UpdateDrawingLogDto()
        {
        }
    }
}
