// The SDK's GNSS construction model, as SsfFeatureReader uses it.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>The features imported from one file into a project, kept with the project.</summary>
    public class MGisSession
    {
        private static readonly ConditionalWeakTable<object, List<MGisSession>> sessions = new ConditionalWeakTable<object, List<MGisSession>>();

        /// <summary>A new session of the project.</summary>
        public static MGisSession CreateObject(object project)
        {
            var session = new MGisSession();
            sessions.GetOrCreateValue(project).Add(session);
            return session;
        }

        /// <summary>The sessions made for the project.</summary>
        public static IReadOnlyList<MGisSession> Of(object project) => sessions.GetOrCreateValue(project);

        public List<MGisEntity> Entities { get; set; } = new List<MGisEntity>();
        public string FileName { get; set; }
    }
}
