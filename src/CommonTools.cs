/*
 * String helpers for config data: reading C-style byte strings, an in-place XOR over a 4-byte key,
 * and byte length in code page 936.
 */
using System;
using System.Text;

// 一些通用的辅助工具函数，一般局限在特定的范围
public class CommonTools
{

    // 把字节数组转化成字符串
    public static string GetStringFromByteArr(byte[] bytes)
    {
        if (bytes != null)
        {
            return Encoding.UTF8.GetString(bytes, 0, cstrlen(bytes));
        }

        return String.Empty;
    }

    /// <summary>
    /// Counts the bytes before the first zero, or the whole array if there is none;
    /// {0x61,0x62,0,0x63} gives 2.
    /// </summary>
    static int cstrlen(byte[] str)
    {
        int uiLen = 0;
        byte ch = 0;
        for (int i = 0; i < str.GetLength(0); i++)
        {
            if (ch == str[i]) break;
            uiLen++;
        }
        return uiLen;
    }

    public static byte[] XOR_Hash(byte[] data, int xor_code)
    {
        // 加大数字计算量，为了增加安全性
        xor_code *= 547;
        // The key is the four bytes of xor_code*547 in platform byte order. Data is changed in
        // place, so applying this twice with the same code restores it.
        byte[] xor_arr = BitConverter.GetBytes(xor_code);
        int arr_len = xor_arr.Length;
        for (int i = 0; i < data.Length; ++i)
        {
            int index = i % arr_len;
            data[i] ^= xor_arr[index];
        }

        return data;
    }

    public static int GetStringBytesLength(string str)
    {
        if (!String.IsNullOrEmpty(str))
        {
            return Encoding.GetEncoding(936).GetBytes(str).Length;
        }
        return 0;
    }
}
