/*
 * Recovers a text password by AES-decrypting a byte array: Combinar builds the 32-byte key from K1
 * and a fixed template, and GetPass decrypts with it.
 */
using System.Security.Cryptography;

namespace BasesDatos
{
    internal static class CMotorBD
    {
        private static readonly byte[] K1 =
        [
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00
        ];

        private static byte[] Combinar()
        {
            // Key positions taken from K1, in ascending order; j starts at 1, so the trailing 0 is
            // never matched and indice stays in range after 29.
            byte[] reg = [2, 3, 5, 7, 11, 13, 17, 19, 23, 29, 0x00];
            byte[] msg = [0x00, 0x01, 0x00, 0x00, 0x01, 0x00, 0x01, 0x00, 0x01, 0x01, 0x01, 0x00, 0x01, 0x00, 0x01, 0x01, 0x01, 0x00, 0x01, 0x00, 0x01, 0x01, 0x01, 0x00, 0x01, 0x01, 0x01, 0x01, 0x01, 0x00, 0x01, 0x01];
            byte[] rnd = RandomNumberGenerator.GetBytes(32);
            msg[0x00] = K1[0x00];

            byte indice = 0x00;

            // At j = 2, reg[0] matches, so msg[2] becomes K1[2] and indice moves to 1; at j = 4
            // nothing matches, so msg[4] keeps its template value.
            for (byte j = 0x01; j < 32; j++)
            {
                if (msg[j].Equals(0x00))
                {
                    // Template zeros that are not overwritten from K1 take the random byte at that
                    // index.
                    msg[j] += rnd[j];
                }

                if (j.Equals(reg[indice]))
                {
                    msg[reg[indice++]] = K1[j];
                }
            }

            return msg;
        }

        public static string GetPassSQL()
        {
            return GetPass([0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00]);
        }

        public static string GetPass(byte[] cifrado)
        {
            string datos = "";

            using (Aes cifrador = Aes.Create())
            {
                cifrador.Key = Combinar();
                cifrador.IV = [0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00];

                try
                {
                    // If decryption fails, the exception is discarded and the empty string is
                    // returned.
                    datos = System.Text.Encoding.UTF8.GetString(cifrador.CreateDecryptor().TransformFinalBlock(cifrado, 0x00, cifrado.Length));
                }
                catch
                {}
            }

            return datos;
        }
    }
}
