namespace Brimeto.Vce.Data.TSF
{
    using System;
    using System.Globalization;
    using System.IO;
    using Vce.Core.Components;

    /// <summary>
    /// Checks a text point file: a first line with the number of points, then one point a line
    /// ("x y z", optionally intensity and red green blue), as many lines as the count says.
    /// </summary>
    internal sealed class PointCloudReader : IDisposable
    {
        private readonly string fileName;
        private readonly Project project;

        public PointCloudReader(string fileName, Project project)
        {
            this.fileName = fileName;
            this.project = project;
        }

        /// <summary>Number of points the file holds (after a successful check).</summary>
        public long PointCount { get; private set; }

        /// <summary>The line where the check failed, 0 when it did not.</summary>
        public int LineNumber { get; private set; }

        /// <summary>
        /// Whether the file is a point file: with fullCheck every line is read, else the count and the first point only.
        /// </summary>
        public bool CanImport(bool fullCheck)
        {
            if (!File.Exists(fileName))
                return false;

            using (var reader = new StreamReader(fileName))
            {
                LineNumber = 1;
                if (!long.TryParse(reader.ReadLine()?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out long count) || count < 0)
                    return false;

                long read = 0;
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    LineNumber++;
                    if (line.Trim().Length == 0)
                        continue;
                    if (!IsPointLine(line))
                        return false;
                    read++;
                    if (!fullCheck)
                        break;
                }

                if (fullCheck && read != count)
                    return false;

                LineNumber = 0;
                PointCount = count;
                return true;
            }
        }

        private static bool IsPointLine(string line)
        {
            var values = line.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (values.Length != 3 && values.Length != 4 && values.Length != 6 && values.Length != 7)
                return false;
            foreach (var value in values)
            {
                if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _))
                    return false;
            }
            return true;
        }

        public void Dispose()
        {
        }
    }
}
