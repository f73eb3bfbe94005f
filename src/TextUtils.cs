/*
 * UTF-8 conversion helpers plus an MD5 digest rendered as 32 lowercase hex characters.
 */
using System.Text;
using System.Security.Cryptography;
public class TextUtils
{
    public static string GetString(byte[] bytes)
    {
        return Encoding.UTF8.GetString(bytes);
    }

    public static byte[] GetBytes(string str)
    {
        return Encoding.UTF8.GetBytes(str);
    }

    public static string MD5(byte[] emailBytes)
    {
        // Null or empty input yields an empty string rather than the digest of no bytes.
        if (emailBytes == null || emailBytes.Length == 0)
        {
            return "";
        }
        // hash bytes
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        byte[] hashBytes = md5.ComputeHash(emailBytes);

        // Convert the hash bytes to a string (base 16)
        StringBuilder sBuilder = new StringBuilder();

        foreach (var t in hashBytes)
        {
            // Each byte becomes two hex digits, so 10 gives "0a".
            sBuilder.Append(t.ToString("x2").ToLower());
        }
        return sBuilder.ToString();
    }

    public static string MD5(string stringToHash)
    {    
        // Lowercases the text first, so "Abc" and "abc" hash identically.
        return MD5(Encoding.UTF8.GetBytes(stringToHash.ToLower()));
    }


}
