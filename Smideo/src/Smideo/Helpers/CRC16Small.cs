/*
 * Computes a bitwise CRC-16 with polynomial 0xA001 over a string, feeding each UTF-16 character as
 * its low byte then its high byte; the caller supplies the starting value.
 */
using System;

namespace Smideo.Helpers
{
	internal class CRC16Small
	{
		private CRC16Small()
		{
		}

		public static UInt16 GetCRC16Small (UInt16 crc, String strValue)
		{
			char[] Buf = strValue.ToCharArray();
			for (int j=0; j<Buf.Length; j++)
			{
				// first character
				Byte bt = (Byte)(Buf[j] & 0x00ff);
				crc = GetCRC16ForByte (crc, bt);

				// second character
				bt = (Byte)((Buf[j] >> 8) & 0x00ff);
				crc = GetCRC16ForByte (crc, bt);
			}

			return crc;
		}

		public static UInt16 GetCRC16ForByte (UInt16 crc, Byte bt)
		{
			for (int i=0; i<8; i++)
			{
				// Tests the low bit of crc XOR data: if set, shift right and XOR 0xA001, else just
				// shift.
				if (((crc ^ bt) & 0x01) != 0x00)
					crc = (UInt16)((crc >> 1) ^ 0xa001);
				else
					crc = (UInt16)(crc >> 1);

				bt = (Byte)(bt >> 1);
			}

			return crc;
		}
	}
}
