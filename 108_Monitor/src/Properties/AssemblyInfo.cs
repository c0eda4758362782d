using System.Reflection;

// タスクトレイのアイコンの表示名（Monitor.InitTasktrayContextMenu）
[assembly: AssemblyTitle("DARE Watcher")]
