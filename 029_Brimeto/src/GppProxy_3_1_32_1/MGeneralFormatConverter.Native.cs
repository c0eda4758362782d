using System;
using System.Text;

namespace GppProxy_3_1_32_1
{
    /// <summary>
    /// Settings, header defaults and progress of the native general format converter. File types
    /// are accepted as any enum whose values follow the proxy's MRawDataType numbering.
    /// </summary>
    public partial class MGeneralFormatConverter
    {
        /// <summary>
        /// Capacity of each buffer handed to the native getters. The marshaller passes a
        /// StringBuilder's capacity as the buffer size, so this sets how much room the native side
        /// has for each header field.
        /// </summary>
        private const int TextCapacity = 256;

        public unsafe void SetFromFileType(Enum type)
        {
            // Convert.ToInt32 takes the enum's numeric value whatever its underlying type. A value
            // outside the Int32 range throws OverflowException.
            Module1.Converter_SetFromFileType(converter, Convert.ToInt32(type));
            // Keeps this object reachable until the native call returns, so nothing tied to its
            // collection can release converter during the call. Every native wrapper here ends
            // with it for the same reason.
            GC.KeepAlive(this);
        }

        public unsafe void SetToFileType(Enum type)
        {
            Module1.Converter_SetToFileType(converter, Convert.ToInt32(type));
            GC.KeepAlive(this);
        }

        public unsafe void SetRinexFormat(MGppRinexFormat format)
        {
            Module1.Converter_SetRinexFormat(converter, (Int32)format);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Registers each input with the whole output list.
        /// </summary>
        public unsafe void AddInputOutputAll(string[] inputs, string[] outputs)
        {
            // Each input is registered in its own call with the full output list. An empty inputs
            // array makes no call, and a null one throws before any call is made.
            foreach (var input in inputs)
            {
                Module1.Converter_AddInputOutput(converter, input, outputs, outputs.Length);
            }
            GC.KeepAlive(this);
        }

        public void SetUseGPS(bool use) { SetUseSystem(MSystemType.GPP_GPS, use); }

        public void SetUseGLN(bool use) { SetUseSystem(MSystemType.GPP_GLONASS, use); }

        public void SetUseGAL(bool use) { SetUseSystem(MSystemType.GPP_GALILEO, use); }

        public void SetUseSBAS(bool use) { SetUseSystem(MSystemType.GPP_SBAS, use); }

        public void SetUseQZSS(bool use) { SetUseSystem(MSystemType.GPP_QZSS, use); }

        public void SetUseBDS(bool use) { SetUseSystem(MSystemType.GPP_BDS, use); }

        /// <summary>
        /// IRNSS has no member in MSystemType; it follows BDS in the native numbering.
        /// </summary>
        public void SetUseIRNSS(bool use) { SetUseSystem((MSystemType)((int)MSystemType.GPP_BDS + 1), use); }

        /// <summary>
        /// The system is passed as its integer, so a cast number with no named member, as for
        /// IRNSS, reaches the native side unchanged.
        /// </summary>
        private unsafe void SetUseSystem(MSystemType system, bool use)
        {
            Module1.Converter_SetUseSystem(converter, (Int32)system, use);
            GC.KeepAlive(this);
        }

        public unsafe void SetOpusMode(bool opusMode)
        {
            Module1.Converter_SetOpusMode(converter, opusMode);
            GC.KeepAlive(this);
        }

        public unsafe Int32 GetCompletCode()
        {
            Int32 result = Module1.Converter_GetCompletCode(converter);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe double GetTotalProgress()
        {
            double result = Module1.Converter_GetTotalProgress(converter);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Both arrays hold year, month, day, hour, minute, second and millisecond.
        /// </summary>
        public unsafe void GetBegEndTime(ref int[] begTime, ref int[] endTime)
        {
            // The native side writes into the arrays passed in, and this method never replaces
            // them. The caller must allocate both with room for the seven values first.
            Module1.Converter_GetBegEndTime(converter, begTime, endTime);
            GC.KeepAlive(this);
        }

        public unsafe void GetDefaultDataForObsFiles(ref string runBy, ref string agency, ref string comment, ref string markerName,
            ref string markerNumber, ref string observer, ref string recNum, ref string recType, ref string recVersion, ref bool includeOptional)
        {
            // The buffer index decides which out string each native parameter becomes, so
            // reordering either side swaps fields.
            var texts = Buffers(9);
            // includeOptional is passed straight through by ref, so it needs no buffer.
            Module1.Converter_GetObsHeader(converter, texts[0], texts[1], texts[2], texts[3], texts[4], texts[5], texts[6], texts[7], texts[8], ref includeOptional);
            runBy = texts[0].ToString();
            agency = texts[1].ToString();
            comment = texts[2].ToString();
            markerName = texts[3].ToString();
            markerNumber = texts[4].ToString();
            observer = texts[5].ToString();
            recNum = texts[6].ToString();
            recType = texts[7].ToString();
            recVersion = texts[8].ToString();
            GC.KeepAlive(this);
        }

        public unsafe void SetDefaultDataForObsFiles(string runBy, string agency, string comment, string markerName,
            string markerNumber, string observer, string recNum, string recType, string recVersion, bool includeOptional)
        {
            Module1.Converter_SetObsHeader(converter, runBy, agency, comment, markerName, markerNumber, observer, recNum, recType, recVersion, includeOptional);
            GC.KeepAlive(this);
        }

        public unsafe void GetDefaultAntennaDataForObsFiles(ref double approxX, ref double approxY, ref double approxZ, ref string antNum,
            ref string antType, ref float vertOffset, ref float east, ref float north, ref float radius, ref float slant)
        {
            var texts = Buffers(2);
            Module1.Converter_GetObsAntenna(converter, ref approxX, ref approxY, ref approxZ, texts[0], texts[1], ref vertOffset, ref east, ref north, ref radius, ref slant);
            antNum = texts[0].ToString();
            antType = texts[1].ToString();
            GC.KeepAlive(this);
        }

        public unsafe void SetDefaultAntennaDataForObsFiles(double approxX, double approxY, double approxZ, string antNum,
            string antType, float height, float east, float north, float radius, float slant)
        {
            Module1.Converter_SetObsAntenna(converter, approxX, approxY, approxZ, antNum, antType, height, east, north, radius, slant);
            GC.KeepAlive(this);
        }

        public unsafe void GetDefaultDataForNavFiles(ref string comment, ref string runBy)
        {
            var texts = Buffers(2);
            Module1.Converter_GetNavHeader(converter, texts[0], texts[1]);
            comment = texts[0].ToString();
            runBy = texts[1].ToString();
            GC.KeepAlive(this);
        }

        public unsafe void SetDefaultDataForNavFiles(string comment, string runBy)
        {
            Module1.Converter_SetNavHeader(converter, comment, runBy);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The time is in seconds since 1970-01-01.
        /// </summary>
        public unsafe void GetDefaultDataForMetFiles(ref float pr, ref float td, ref float hr, ref float zw, ref long time,
            ref string markerName, ref string comment, ref string runBy)
        {
            // Buffers 0 to 2 become markerName, comment and runBy, in the order of the native
            // parameters.
            var texts = Buffers(3);
            Module1.Converter_GetMetHeader(converter, ref pr, ref td, ref hr, ref zw, ref time, texts[0], texts[1], texts[2]);
            markerName = texts[0].ToString();
            comment = texts[1].ToString();
            runBy = texts[2].ToString();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The setter takes the time as uint, so only 0 to 4294967295 seconds can be set, although
        /// the getter returns a long.
        /// </summary>
        public unsafe void SetDefaultDataForMetFiles(float pr, float td, float hr, float zw, uint time,
            string markerName, string comment, string runBy)
        {
            Module1.Converter_SetMetHeader(converter, pr, td, hr, zw, time, markerName, comment, runBy);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Fresh buffers on every call keep text from an earlier call out of a later result.
        /// </summary>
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
