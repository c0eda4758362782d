/*
 * Holds one horizontal alignment element as settable properties with no validation: bearing, arc
 * radius, length, direction and a type code.
 */
using Brimeto.Vce.Alignment.Parameters;

namespace Brimeto.Vce.ISTRAM.importer
{
    public class AlineacionHorizontal
    {
        public enum TIPO : byte { RECTA = 0, CURVA = 1, CLOTOIDE = 2 }

        private Bearing azimut;
        private ArcRadius radio;
        private Distance longitud;
        private Direction direccion;
        private byte tipo;

        public Bearing Azimut { get { return azimut; } set { azimut = value; } }
        public ArcRadius Radio { get { return this.radio; } set { this.radio = value; } }
        public Distance Longitud { get { return this.longitud; } set { this.longitud = value; } }
        public Direction Direccion { get { return this.direccion; } set { this.direccion = value; } }
        /// <summary>
        /// Stored as a plain byte rather than TIPO, so a TIPO value needs a cast (CLOTOIDE becomes
        /// 2), and any byte is accepted.
        /// </summary>
        public byte Tipo { get { return this.tipo; } set { this.tipo = value; } }
    }
}
