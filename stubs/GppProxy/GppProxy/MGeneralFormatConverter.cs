// Stands in for the managed proxy of the GNSS processor, the release 001 was built against (not in this repo): one native format converter: its settings, header
// defaults, a background run and its progress. File types are accepted as any enum numbered like
// MRawDataType.
using System;
using System.Text;
using System.Threading;

namespace GppProxy
{
    public class MGeneralFormatConverter : IDisposable
    {
        private const int ConverterObjectType = 10;
        private const int TextCapacity = 256;
        private IntPtr _converter;

        public MGeneralFormatConverter()
        {
            _converter = NativeMethods.GppCreateObject(ConverterObjectType);
        }

        public void SetFromFileType(Enum type) => NativeMethods.Converter_SetFromFileType(_converter, Convert.ToInt32(type));

        public void SetToFileType(Enum type) => NativeMethods.Converter_SetToFileType(_converter, Convert.ToInt32(type));

        public void SetRinexFormat(MGppRinexFormat format) => NativeMethods.Converter_SetRinexFormat(_converter, (int)format);

        public void AddInputOutputAll(string[] inputs, string[] outputs)
        {
            foreach (var input in inputs)
            {
                NativeMethods.Converter_AddInputOutput(_converter, input, outputs, outputs.Length);
            }
        }

        public void SetUseGPS(bool use) => NativeMethods.Converter_SetUseSystem(_converter, 0, use);

        public void SetUseGLN(bool use) => NativeMethods.Converter_SetUseSystem(_converter, 1, use);

        public void SetUseGAL(bool use) => NativeMethods.Converter_SetUseSystem(_converter, 2, use);

        public void SetUseSBAS(bool use) => NativeMethods.Converter_SetUseSystem(_converter, 3, use);

        public void SetUseQZSS(bool use) => NativeMethods.Converter_SetUseSystem(_converter, 4, use);

        public void SetUseBDS(bool use) => NativeMethods.Converter_SetUseSystem(_converter, 5, use);

        public void SetUseIRNSS(bool use) => NativeMethods.Converter_SetUseSystem(_converter, 6, use);

        public void SetOpusMode(bool opusMode) => NativeMethods.Converter_SetOpusMode(_converter, opusMode);

        public int GetCompletCode() => NativeMethods.Converter_GetCompletCode(_converter);

        public double GetTotalProgress() => NativeMethods.Converter_GetTotalProgress(_converter);

        public void GetBegEndTime(out int[] begTime, out int[] endTime)
        {
            begTime = new int[7];
            endTime = new int[7];
            NativeMethods.Converter_GetBegEndTime(_converter, begTime, endTime);
        }

        public void GetDefaultDataForObsFiles(out string runBy, out string agency, out string comment, out string markerName,
            out string markerNumber, out string observer, out string recNum, out string recType, out string recVersion,
            out string markerType, out bool includeOptional)
        {
            var t = Buffers(10);
            NativeMethods.Converter_GetObsHeader(_converter, t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], out includeOptional);
            runBy = t[0].ToString();
            agency = t[1].ToString();
            comment = t[2].ToString();
            markerName = t[3].ToString();
            markerNumber = t[4].ToString();
            observer = t[5].ToString();
            recNum = t[6].ToString();
            recType = t[7].ToString();
            recVersion = t[8].ToString();
            markerType = t[9].ToString();
        }

        public void SetDefaultDataForObsFiles(string runBy, string agency, string comment, string markerName,
            string markerNumber, string observer, string recNum, string recType, string recVersion,
            string markerType, bool includeOptional)
        {
            NativeMethods.Converter_SetObsHeader(_converter, runBy, agency, comment, markerName, markerNumber, observer, recNum, recType, recVersion, markerType, includeOptional);
        }

        public void GetDefaultAntennaDataForObsFiles(out double approxX, out double approxY, out double approxZ, out string antNum,
            out string antType, out float vertOffset, out float east, out float north, out float radius, out float slant)
        {
            var t = Buffers(2);
            NativeMethods.Converter_GetObsAntenna(_converter, out approxX, out approxY, out approxZ, t[0], t[1], out vertOffset, out east, out north, out radius, out slant);
            antNum = t[0].ToString();
            antType = t[1].ToString();
        }

        public void SetDefaultAntennaDataForObsFiles(double approxX, double approxY, double approxZ, string antNum,
            string antType, float height, float east, float north, float radius, float slant)
        {
            NativeMethods.Converter_SetObsAntenna(_converter, approxX, approxY, approxZ, antNum, antType, height, east, north, radius, slant);
        }

        public void GetDefaultDataForNavFiles(out string comment, out string runBy)
        {
            var t = Buffers(2);
            NativeMethods.Converter_GetNavHeader(_converter, t[0], t[1]);
            comment = t[0].ToString();
            runBy = t[1].ToString();
        }

        public void SetDefaultDataForNavFiles(string comment, string runBy) => NativeMethods.Converter_SetNavHeader(_converter, comment, runBy);

        /// <summary>
        /// The time is in seconds since 1970-01-01.
        /// </summary>
        public void GetDefaultDataForMetFiles(out float pr, out float td, out float hr, out float zw, out long time,
            out string markerName, out string comment, out string runBy)
        {
            var t = Buffers(3);
            NativeMethods.Converter_GetMetHeader(_converter, out pr, out td, out hr, out zw, out time, t[0], t[1], t[2]);
            markerName = t[0].ToString();
            comment = t[1].ToString();
            runBy = t[2].ToString();
        }

        public void SetDefaultDataForMetFiles(float pr, float td, float hr, float zw, uint time,
            string markerName, string comment, string runBy)
        {
            NativeMethods.Converter_SetMetHeader(_converter, pr, td, hr, zw, time, markerName, comment, runBy);
        }

        /// <summary>
        /// Runs the conversion on its own thread; progress and the completion code are read from
        /// the native converter.
        /// </summary>
        public void StartAsync()
        {
            var converter = _converter;
            var thread = new Thread(() => NativeMethods.FormatConverterThreadProc(converter)) { Priority = ThreadPriority.Highest };
            thread.Start();
        }

        public void Dispose()
        {
            if (_converter != IntPtr.Zero)
            {
                NativeMethods.GppDeleteObject(ConverterObjectType, _converter);
                _converter = IntPtr.Zero;
            }
        }

        private static StringBuilder[] Buffers(int count)
        {
            var buffers = new StringBuilder[count];
            for (int i = 0; i < count; i++)
            {
                buffers[i] = new StringBuilder(TextCapacity);
            }
            return buffers;
        }
    }
}
