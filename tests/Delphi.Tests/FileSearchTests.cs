using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using PasFile = PAS_FILE.Units.PAS_FILE;

namespace Delphi.Tests
{
    public class FileSearchTests
    {
        // Job: the Pascal file search finds each matching file once and then reports no more files.
        [Fact]
        public void FindFirstAndNextListTheMatchingFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), "delphi-find-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                File.WriteAllText(Path.Combine(dir, "a.dat"), "1");
                File.WriteAllText(Path.Combine(dir, "b.dat"), "2");
                File.WriteAllText(Path.Combine(dir, "c.txt"), "3");
                List<string> found = new List<string>();
                // The name goes in as a pattern with a directory and comes back as a bare file
                // name.
                string name = Path.Combine(dir, "*.dat");
                int error = 0;
                PasFile.FindFirstFile(0x3F, ref name, ref error);
                while (error == 0)
                {
                    found.Add(name);
                    PasFile.FindNextFile(ref name, ref error);
                }
                PasFile.FindClose();
                // Sorted, because the order of the search results is not checked.
                found.Sort();
                Assert.Equal(new[] { "a.dat", "b.dat" }, found);
                // After the last match, the error code is left at 18.
                Assert.Equal(18, error);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // Job: Utils.CanCreateFile checks a path; an existing file keeps its content.
        [Fact]
        public void CanCreateFileLeavesAnExistingFileAlone()
        {
            string path = Path.Combine(Path.GetTempPath(), "delphi-cancreate-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, "keep");
            try
            {
                // The call gives true for an existing file and leaves its content untouched.
                Assert.True(Utils.Units.Utils.CanCreateFile(path));
                Assert.Equal("keep", File.ReadAllText(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
