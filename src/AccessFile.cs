using System;
using System.Text;

namespace PhotoAlbum
{
    class AccessFile
    {
        #region Encrypt decrypt functions

        public static string ServiceUrl()
        {
            return Environment.GetEnvironmentVariable("ALBUM_SERVICE_URL") ?? "http://softapi.albumservice.example/";
        }
        //to encrypt data
        public static string Encryptdata(string password)
        {
            string strmsg = string.Empty;
            byte[] encode = new byte[password.Length];
            encode = System.Text.Encoding.UTF8.GetBytes(password);
            strmsg = Convert.ToBase64String(encode);
            return strmsg;
        }
        //to decrypt Data
        public static string Decryptdata(string encryptpwd)
        {
            string decryptpwd = string.Empty;
            System.Text.UTF8Encoding encodepwd = new System.Text.UTF8Encoding();
            System.Text.Decoder Decode = encodepwd.GetDecoder();
            byte[] todecode_byte = Convert.FromBase64String(encryptpwd);
            int charCount = Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
            char[] decoded_char = new char[charCount];
            Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
            decryptpwd = new String(decoded_char);
            return decryptpwd;
        }
        #endregion
    }
}
