/*
 * Converts text to and from Base64 over UTF-8 bytes, and supplies the service base address that
 * the web calls and MyGlobals build their URLs on.
 */
using System;
using System.Text;

namespace PhotoAlbum
{
    class AccessFile
    {
        #region Encrypt decrypt functions

        public static string ServiceUrl()
        {
            // The address must end in a slash, because callers append relative paths such as
            // "ePhotoAlbum.svc/" straight onto it.
            return Environment.GetEnvironmentVariable("ALBUM_SERVICE_URL") ?? "http://softapi.albumservice.example/";
        }
        //to encrypt data
        public static string Encryptdata(string password)
        {
            // For example, "ab" becomes the bytes 0x61 0x62 and then "YWI=".
            byte[] encode = System.Text.Encoding.UTF8.GetBytes(password);
            return Convert.ToBase64String(encode);
        }
        //to decrypt Data
        public static string Decryptdata(string encryptpwd)
        {
            System.Text.UTF8Encoding encodepwd = new System.Text.UTF8Encoding();
            System.Text.Decoder Decode = encodepwd.GetDecoder();
            // Text that is not valid Base64 throws FormatException here.
            byte[] todecode_byte = Convert.FromBase64String(encryptpwd);
            int charCount = Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
            char[] decoded_char = new char[charCount];
            Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
            return new String(decoded_char);
        }
        #endregion
    }
}
