using System;
using System.Security.Cryptography;
using System.Text;

namespace MELVEREX
{
    /// <summary>
    /// Projenin sabit anahtarıyla AES şifreleme; aynı metin her zaman aynı sonucu verir
    /// </summary>
    public class DalCrypto
    {
        private static readonly byte[] anahtar = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("MELVEREX.DalCrypto.Anahtar"));
        private static readonly byte[] baslangic = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("MELVEREX.DalCrypto.IV"));

        /// <summary>
        /// Metni şifreler ve base64 olarak döner
        /// </summary>
        public string EncryptString(string metin)
        {
            if (metin == null) return null;
            using (Aes aes = Aes.Create())
            using (ICryptoTransform sifreleyici = aes.CreateEncryptor(anahtar, baslangic))
            {
                byte[] veri = Encoding.UTF8.GetBytes(metin);
                return Convert.ToBase64String(sifreleyici.TransformFinalBlock(veri, 0, veri.Length));
            }
        }
    }
}
