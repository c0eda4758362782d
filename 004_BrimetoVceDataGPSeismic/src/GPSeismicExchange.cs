/*
 * Serializes one point record into a binary stream by writing each field, one after another,
 * through a BinaryWriter, so the order of the Write calls fixes the record layout.
 */
using System.IO;

namespace Brimeto.Vce.Data.GPSeismic
{
    /// <summary>
    /// GPSeismic exchange.
    /// </summary>
    struct GPSeismicExchange
    {
        /// <summary>
        /// Char arrays are written with no length prefix, encoded with the writer's encoding, so
        /// the bytes each takes depend on its length and contents.
        /// </summary>
        public char[] PointId;
        public double dLat;
        public double dLon;
        public float Height;
        public float AntennaHeight;
        public byte nSolType;
        public short nGpsWeekBeg;
        public double dGpsSecBeg;
        public short nGpsWeekEnd;
        public double dGpsSecEnd;
        public byte nSats;
        public float fPDOP;
        public float HorizontalPrecision;
        public float VerticalPrecision;
        public char[] szComment;
        public char[] szUnused;

        /// <summary>
        /// Numbers go out little-endian (double 8 bytes, float 4, short 2, byte 1); a null char
        /// array makes BinaryWriter throw.
        /// </summary>
        public void Write(BinaryWriter binaryWriter)
        {
            binaryWriter.Write(PointId);
            binaryWriter.Write(dLat);
            binaryWriter.Write(dLon);
            binaryWriter.Write(Height);
            binaryWriter.Write(AntennaHeight);
            binaryWriter.Write(nSolType);
            binaryWriter.Write(nGpsWeekBeg);
            binaryWriter.Write(dGpsSecBeg);
            binaryWriter.Write(nGpsWeekEnd);
            binaryWriter.Write(dGpsSecEnd);
            binaryWriter.Write(nSats);
            binaryWriter.Write(fPDOP);
            binaryWriter.Write(HorizontalPrecision);
            binaryWriter.Write(VerticalPrecision);
            binaryWriter.Write(szComment);
            binaryWriter.Write(szUnused);

        }
    }
}
