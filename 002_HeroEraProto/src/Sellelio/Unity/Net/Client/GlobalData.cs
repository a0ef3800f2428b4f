/*
 * Fixed sizes for the client's buffers and for the offsets in the encrypted frame that TO_buffer
 * builds.
 */
namespace Sellelio.Unity.Net.Client
{
    public class GlobalData
    {
        public const int NET_PACKAGE_LEN = 2;
        public const int NET_RECV_BUFFERHEAD_LEN = 20;
        public const int NET_MODULE_AND_CMD_DATA_LEN = 4;
        public const int NET_BUFFER_DEFAULT_LEN = 1024;
        public const int NET_BUFFER_SEND_LEN = 4096;
        public const int NET_BUFFER_RECEIVE_LEN = 4096;

        public const byte SEND_BUFFER_NOENCRYPT_HEAD_LEN = 22; //2+16+2+2
        /// <summary>
        /// Equals SEND_BUFFER_NOENCRYPT_HEAD_LEN plus the 4-byte module and command pair;
        /// SendObject serializes bodies from this offset.
        /// </summary>
        public const byte SEND_BUFFER_NOENCRYPT_HEAD_EXT_LEN = 26; //2+ XXTEA_TYPE_ARRAY_LEN*4 +CrcLen(1)+ Head(1) +4
        public const byte XXTEA_KEY_ARRAY_LEN = 4;

        public const int XXTEA_KEYARRAY_RANDOM_SEED = 123456789;
    }
}
