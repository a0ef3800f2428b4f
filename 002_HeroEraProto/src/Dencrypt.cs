/*
 * Applies a single-byte XOR to the first 32 bytes of a buffer in place, so Encrypt and Decrypt do
 * the same work and each undoes the other. On Android and Windows player builds, both methods
 * first choose the key from the current language: LanguageType.繁体中文 gives 5, LanguageType.英文 gives
 * 12, and other languages keep the current key. The key is a shared static field, so the value
 * chosen there stays for every later call.
 */
using UnityEngine;

public class Dencrypt : MonoBehaviour
{
    private const int encodeLen = 32;
    public static bool UseHunXiaoJiami = false;  
  
    static byte code = 10;  
    static byte code1 = 5;
    static byte code2 = 12;
    /// <summary>  
    /// 加密  
    /// </summary>  
    /// <param name="bytes"></param>  
    public static void Encrypt(byte[] bytes)
    {
        if (UnityEngine.Application.platform == RuntimePlatform.Android || UnityEngine.Application.platform == RuntimePlatform.WindowsPlayer)
        {
            if (Main.instance.Language_Type == LanguageType.繁体中文)
            {
                Debug.LogError("繁体中文哈");
                code = 5;
            }
            else if (Main.instance.Language_Type == LanguageType.英文)
            {
                Debug.LogError("英文中文哈");
                code = 12;
            }            
        }

        // Buffers shorter than 32 bytes are logged and left unchanged; in longer buffers only the
        // first 32 bytes change.
        if (bytes.Length < encodeLen)
        {
            Logger.LogError("Encrypt error");
            return;
        }
        for (int i = 0; i < encodeLen; ++i)
        {
            // Example with the starting key 10: byte 0x41 becomes 0x4B, and a second pass turns it
            // back into 0x41.
            bytes[i] ^= code;
        }
    }

    /// <summary>  
    /// 解密  
    /// </summary>  
    /// <param name="bytes"></param>  
    public static void Decrypt(byte[] bytes)
    {
        if (UnityEngine.Application.platform == RuntimePlatform.Android || UnityEngine.Application.platform == RuntimePlatform.WindowsPlayer)
        {
            if (Main.instance.Language_Type == LanguageType.繁体中文)
            {
                Debug.LogError("繁体中文哈");
                code = 5;
            }
            else if (Main.instance.Language_Type == LanguageType.英文)
            {
                Debug.LogError("英文中文哈");
                code = 12;
            }

        }
        if (bytes.Length < encodeLen)
        {
            Logger.LogError("Decrypt error");
            return;
        }
        for (int i = 0; i < encodeLen; ++i)
        {
            bytes[i] ^= code;
        }
    }
}
