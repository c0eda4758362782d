using System;
using System.IO;
using System.Linq;
using Brimeto.Sdk.ConfigurationInterfaces;
using Brimeto.Sdk.ConfigurationValidations;
using Xunit;

namespace Small.Tests
{
    public class ConfigurationValidationTests
    {
        private class Paths : IConfigureADirectoryAndFile
        {
            public string FilePath { get; set; }
            public string DirectoryPath { get; set; }
        }

        [Fact]
        public void MissingFileOrFolderFailsValidation()
        {
            // A fresh folder per run keeps parallel or repeated runs apart, and the finally block
            // below removes it with its contents.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, "settings.xml");
            File.WriteAllText(file, "<settings/>");
            try
            {
                var present = new Paths { FilePath = file, DirectoryPath = folder };
                // The suffixes name a file and a folder that are never created, so both the file
                // check and the folder check must fail.
                var missing = new Paths { FilePath = file + ".gone", DirectoryPath = folder + "-gone" };

                Assert.True(new ValidateADirectoryAndFile().Validate("job", present).Succeeded);
                Assert.True(new FileValidation<Paths>().Validate("job", present).Succeeded);
                Assert.True(new DirectoryValidation<Paths>().Validate("job", present).Succeeded);

                var both = new ValidateADirectoryAndFile().Validate("job", missing);
                Assert.True(both.Failed);
                // The combined validator reports the file and the folder failures separately
                // rather than stopping at the first.
                Assert.Equal(2, both.Failures.Count());
                Assert.True(new FileValidation<Paths>().Validate("job", missing).Failed);
                Assert.True(new DirectoryValidation<Paths>().Validate("job", missing).Failed);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void UnsetPathReportsBothNotSetAndNotFound()
        {
            // With both paths left null, the file check reports two failures: one because the path
            // is not set and one because it is not found.
            var result = new FileValidation<Paths>().Validate("job", new Paths());
            Assert.True(result.Failed);
            Assert.Equal(2, result.Failures.Count());
        }
    }
}
