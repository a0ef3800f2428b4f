/*
 * Byte helpers for the encrypted frame: they write ushorts and the XXTEA key into a buffer at a
 * moving index, and compute a one-byte additive checksum.
 */
using System;

namespace Sellelio.Unity.Net.Client
{
    class GlobalFunc
    {
        /// <summary>
        /// Adds up whole 4-byte words over nLen bytes from iStartIndex and keeps the low byte;
        /// trailing bytes that don't fill a word are skipped. With start 22 and length 14, it reads
        /// words at 22, 26 and 30 and ignores bytes 34-35.
        /// </summary>
        public static byte CalculateCRC(ref byte[] buf, int iStartIndex, int nLen)
        {
            nLen += iStartIndex;
            int iByteUnitLen = 4;

            UInt32 checkSum = 0;
            for (int i = iStartIndex; i <= nLen - iByteUnitLen; i += iByteUnitLen)
            {
                checkSum += BitConverter.ToUInt32(buf, i);
            }

            return (byte) checkSum;
        }

        public static void PutXXTeaKeyArray(ref uint[] newValue, ref byte[] buffer, ref int bufferIndex)
        {
            int iItemLen = 4; //uint 
            int l_i = 0;
            while (l_i < newValue.Length)
            {
                Array.Copy(BitConverter.GetBytes(newValue[l_i]), 0, buffer, bufferIndex, iItemLen);
                ++l_i;
                bufferIndex += iItemLen;
            }
        }

        public static void PutUShort(ushort newValue, ref byte[] buffer, ref int bufferIndex)
        {
            int iItemLen = 2;
            Array.Copy(BitConverter.GetBytes(newValue), 0, buffer, bufferIndex, iItemLen);
            bufferIndex += iItemLen;
        }
    }
}
