// Stand-in for the CAD library's Teigha.DatabaseServices.DatabaseIOEventArgs: the file a save is about.
using System;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class DatabaseIOEventArgs : EventArgs
    {
        internal DatabaseIOEventArgs(string fileName) { FileName = fileName; }
        public string FileName { get; }
    }
}
