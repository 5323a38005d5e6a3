/*
 * Decrypts an AES-encrypted buffer into a UTF-8 password string, using a 32-byte key that Combinar
 * assembles from the field K1 and freshly generated random bytes.
 */
using System.Security.Cryptography;
using System.Text;

namespace BasesDatos
{
    static class CMotorBD
    {
        private static readonly byte[] K1 = new byte[32];
        private static byte[] Combinar()
        {
            byte[] p = [ 2, 3, 5, 7, 11, 13, 17, 19, 23, 29, 0 ];
            byte[] pR = new byte[32];
            byte[] rndKey = RandomNumberGenerator.GetBytes(32);

            pR[0] = K1[0];
            byte j = 0;

            // pR[i] is still zero on every pass because writes only reach index i, so each byte
            // first takes rndKey[i]; when i equals p[j] it is replaced by K1[i] and j advances,
            // e.g. i=1 keeps rndKey[1], i=2 becomes K1[2].
            for(byte i = 1; i < 32; i++)
            {
                if (pR[i] == 0)
                    pR[i] += rndKey[i];
                if(i == p[j])
                    pR[p[j++]] = K1[i];
            }

            return pR;
        }
        public static string GetPassSQL()
        {
            return GetPass(new byte[16]);
        }
        public static string GetPass(byte[] cifrado)
        {
            string r = "";
            using (Aes aes = Aes.Create())
            {
                aes.Key = Combinar();
                aes.IV = new byte[16];
                try
                {
                    // Any exception from decryption is caught, so the method returns the empty
                    // starting value instead of throwing.
                    r = Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cifrado, 0, cifrado.Length));
                }
                catch
                {

                }
            }

            return r;
        }
    }
}
