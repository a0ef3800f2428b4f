/*
 * Runs the XXTEA block cipher in place over a slice of a byte array, in either direction. Encrypt
 * unpacks the slice into 32-bit words with GetUintArray and mixes them for 6 + 52/n rounds with
 * the caller's key. It then writes the words back to the same offsets with Put.
 */
using UnityEngine;
using System;

namespace Sellelio.Unity.Net.Client
{
	internal class CXXTEAPacker
    {
        private const uint DELTA = 0x9e3779b9;
        public CXXTEAPacker()
        {
        }
 
        /// <summary>
        /// Both directions return true. A slice under 8 bytes (fewer than two words) is left
        /// untouched, and tail bytes beyond a multiple of four are never read or written. Example:
        /// iLength 10 gives n = 2, so bytes 8 and 9 pass through unchanged and 6 + 52/2 = 32 rounds
        /// run.
        /// </summary>
        public static bool Encrypt(ref byte[] inOut,int iStartIndex,int iLength, ref uint[] k, bool bIsEncrypt)
        {
  
            int n = iLength / 4;
            if (n < 2)
            {
                return true;
            }

            uint[] v = GetUintArray(inOut, iLength, iStartIndex);

            uint z, y = v[0], sum = 0, e;
            z = v[n - 1];
            int p, q;
            if (bIsEncrypt)
            {
                q = (int)(6 + 52 / n);
                while (q-- > 0)
                {
                    sum += DELTA;
                    // e is combined with p & 3 to pick each step's key word, so k must hold at
                    // least four entries.
                    e = (sum >> 2 & 3);
                    for (p = 0; p < n - 1; p++)
                    {
                        y = v[p + 1];
                        z = v[p] += (z >>(int)5 ^ y << 2) + (y >>(int)3 ^ z << 4) ^ (sum ^ y) + (k[(p & 3 ^ e)] ^ z);
                    }
                    y = v[0];
                    z = v[n - 1] += (z >>(int) 5 ^ y << 2) + (y >>(int) 3 ^ z << 4) ^ (sum ^ y) + (k[(p & 3 ^ e)] ^ z);
                }
                Put(ref v, ref inOut, iStartIndex);
                return true;
            }
            else if (!bIsEncrypt)
            {
                q = (int)(6 + 52 / n);
                // Decryption starts sum at the value encryption reached after q rounds (the
                // product wraps modulo 2^32). It walks the words and rounds backwards, stopping
                // when sum returns to zero.
                sum = (uint)(q * 0x9E3779B9);
                while (sum != 0)
                {
                    e = (sum >> 2 & 3);
                    for (p = n - 1; p > 0; p--)
                    {
                        z = v[p - 1];
                        y = v[p] -= (z >> 5 ^ y << 2) + (y >> 3 ^ z << 4) ^ (sum ^ y) + (k[(p & 3 ^ e)] ^ z);
                    }
                    z = v[n - 1];
                    y = v[0] -= (z >> 5 ^ y << 2) + (y >> 3 ^ z << 4) ^ (sum ^ y) + (k[(p & 3 ^ e)] ^ z);
                    sum -= DELTA;
                }
                Put(ref v, ref inOut, iStartIndex);
                return true;
            }
            return false;
        }

        public static uint[] GetUintArray(byte[] cmd, int length, int indexer)
        {
            int size = 4;
            int count = length / size;
            uint[] buffer = new uint[count];

            for (int i = 0; i < count; i++)
            {
                // Words are read in the platform's byte order, as BitConverter uses, and Put
                // writes them back the same way.
                buffer[i] = BitConverter.ToUInt32(cmd, indexer);
                indexer += size;
            }
            return buffer;
        }

        public static void Put(ref uint[] newValue, ref byte[] buffer, int iStartIndex)
        {
            int size = 4;
            for (int i = 0; i < newValue.Length; i++)
            {
                Array.Copy(BitConverter.GetBytes(newValue[i]), 0, buffer, iStartIndex,size);
                iStartIndex += size;
            }
        }
    }
}
