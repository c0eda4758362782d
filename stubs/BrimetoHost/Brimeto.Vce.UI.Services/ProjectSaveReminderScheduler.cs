// Stand-in for the host application's save reminder: counts the time since the project was last saved.
using System;

namespace Brimeto.Vce.UI.Services
{
    public class ProjectSaveReminderScheduler
    {
        public static ProjectSaveReminderScheduler Instance { get; } = new ProjectSaveReminderScheduler();

        public DateTime LastRestart { get; private set; } = DateTime.Now;

        public void RestartTimer() => LastRestart = DateTime.Now;
    }
}
