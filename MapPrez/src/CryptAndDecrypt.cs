/*
 * Encrypts an ASCII string with TripleDES under a key and IV given as ASCII text, and turns such
 * bytes back into a string. Encrypt appends AdditionalCharsCount spaces before encrypting, and
 * Decrypt shortens its read by the same count, so the two methods share that constant.
 */
using System;
using System.Text;
using System.Security.Cryptography;
namespace MapPrez
{
    public class CryptAndDecrypt
    {
        public const int AdditionalCharsCount = 20;
        public const String AlgName = "TripleDES";
        public static byte[] Encrypt(String String_to_Crypt, string KeyS, string VectorS)
        {
            SymmetricAlgorithm Algoritm = SymmetricAlgorithm.Create(AlgName);
            // The ASCII bytes of KeyS must be a length TripleDES accepts (16 or 24), or setting
            // Key throws; a null or empty KeyS gets a random key, which is not returned.
            if(!String.IsNullOrEmpty(KeyS))
                Algoritm.Key = new ASCIIEncoding().GetBytes(KeyS);
            else
                Algoritm.GenerateKey();
            // The ASCII bytes of VectorS must be 8, the TripleDES block size.
            if(!String.IsNullOrEmpty(VectorS))
                Algoritm.IV = new ASCIIEncoding().GetBytes(VectorS);
            else
                Algoritm.GenerateIV();
            // Example: "abc" becomes 23 characters, "abc" followed by 20 spaces.
            for(int i = 0; i<AdditionalCharsCount; i++)
                String_to_Crypt += " ";
            System.IO.MemoryStream Buffer = new System.IO.MemoryStream(String_to_Crypt.Length);
            ICryptoTransform Encryptor = Algoritm.CreateEncryptor();
            CryptoStream CryptoStream = new CryptoStream(Buffer, Encryptor, CryptoStreamMode.Write);
            byte[] CryptedStringBuffer = new ASCIIEncoding().GetBytes(String_to_Crypt);
            CryptoStream.Write(CryptedStringBuffer, 0, CryptedStringBuffer.Length);
            byte[] EncriptedBytes = Buffer.GetBuffer();
            CryptoStream.Close();
            Buffer.Close();
            return EncriptedBytes;
        }
        public static string Decrypt(byte[] BytesToDecrypt, string KeyS, string VectorS)
        {
            SymmetricAlgorithm Algoritm = SymmetricAlgorithm.Create(AlgName);
            Algoritm.Key = new System.Text.ASCIIEncoding().GetBytes(KeyS);
            Algoritm.IV = new System.Text.ASCIIEncoding().GetBytes(VectorS);
            ICryptoTransform Decryptor = Algoritm.CreateDecryptor();
            System.IO.MemoryStream Buffer = new System.IO.MemoryStream(BytesToDecrypt.Length);
            Buffer.Write(BytesToDecrypt, 0, BytesToDecrypt.Length);
            Buffer.Seek(0, System.IO.SeekOrigin.Begin);
            CryptoStream CryptoStream = new CryptoStream(Buffer, Decryptor, CryptoStreamMode.Read);
            byte[] CryptedBytesBuffer = new byte[BytesToDecrypt.Length];
            // Asks for at most the input length minus 20 bytes in one Read; 32 input bytes allow
            // 12, and fewer than 20 give a negative count.
            int CryptedLength = CryptoStream.Read(CryptedBytesBuffer, 0, CryptedBytesBuffer.Length - AdditionalCharsCount);
            return new ASCIIEncoding().GetString(CryptedBytesBuffer, 0, CryptedLength);
        }
    }
}
