/*
 * Derives deterministic Guids from device data, so the same inputs always give the same Guid.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace BRAVIBEX.Database.TriDB
{
	internal class TriDBHelper
	{
		private static void ShortToByte(UInt16 value, out byte b1, out byte b2)
		{
			b2 = (byte)(value >> 8);
			b1 = (byte)(value & ((1 << 8)-1));
		}

		public static Guid GenerateDeviceGuid(UInt16 componentType, string deviceSerial)
		{
			// If the serial number is null or empty, use an empty string
			if (string.IsNullOrEmpty(deviceSerial))
			{
				deviceSerial = string.Empty;
			}

			var b = new byte[16];

			for (var i = 0; i < 16; i++)
			{
				b[i] = 0;
			}

			// The component type is stored low byte first: 0x0102 gives b[0]=0x02 and b[1]=0x01.
			ShortToByte(componentType, out b[0], out b[1]);

			int bi = 2;
			// Serial characters fill b[2] to b[15] in reverse order, keeping each char's low byte.
			// For example, "AB" gives b[2]='B' and b[3]='A'. Past 14 characters, only the last 14
			// are kept.
			foreach (var c in deviceSerial.Reverse())
			{
				b[bi++] = (byte)c;
				if (bi == b.Length)
				{
					break;
				}
			}

			return new Guid(b);
		}

		public static Guid GenerateSensorGuid(string deviceSerial)
		{
			var b = new byte[16];

			for (var i = 0; i < 16; i++)
			{
				b[i] = 0;
			}

			int bi = 0;
			// The low bytes of the first 16 characters are copied in order, and the rest of the
			// array stays zero.
			foreach (var c in deviceSerial)
			{
				b[bi++] = (byte)c;
				if (bi == b.Length)
				{
					break;
				}
			}

			return new Guid(b);
		}

		public static Guid GenerateInstallParamsGuid(string ipParameter)
		{
			var md5 = MD5.Create();
			byte[] ipBytes = Encoding.Default.GetBytes(ipParameter);

			// An MD5 hash is exactly 16 bytes, the size the Guid constructor requires.
			return new Guid(md5.ComputeHash(ipBytes));
		}
	}
}
