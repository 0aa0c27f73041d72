/*
 * Encrypts and decrypts strings with AES (RijndaelManaged with its default CBC mode and PKCS7
 * padding) and passes the ciphertext around as uppercase hex. Both directions first unpack a key
 * and IV from the hex string eK with GetKeyIv, so no state carries over between calls.
 * generateCrConst builds a new random key/IV string of the same 96-character shape through
 * GetPropVal.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.IO;


namespace Funkcie
{
    /// <summary>
    /// For simple encryption purposes. 
    /// No signing process
    /// </summary>
    public class clsCrDec2
    {
        /// <summary>
        /// Key material as hex; with ni = 16 its 96 characters hold 32 key bytes and 16 IV bytes in
        /// the layout GetKeyIv reads, so another length changes the key size.
        /// </summary>
        public string eK = "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        /// <summary>
        /// IV length in bytes, and also the number of leading 4-character groups in eK that
        /// interleave key and IV bytes.
        /// </summary>
        int ni = 16;

        /// <summary>
        /// The plain string is encrypted
        /// </summary>
        /// <param name="plainText">a plain string</param>
        /// <returns>AES encrypted string in hexadecimals</returns>
        public string encryptStringToBytes_AES( string plainText ) //"string plainText" for encrypting, not for signing !
        {
            byte[] Key, IV;
            // Key and IV are derived before the input check, so a malformed eK throws a
            // FormatException here even for valid text.
            GetKeyIv( eK, ni, out Key, out IV );
            if ( plainText == null || plainText.Length <= 0 )
                throw new ArgumentNullException( "plainText" );
            if ( Key == null || Key.Length <= 0 )
                throw new ArgumentNullException( "Key" );
            if ( IV == null || IV.Length <= 0 )
                throw new ArgumentNullException( "IV" );
            MemoryStream msEncrypt = null;
            RijndaelManaged aesAlg = null;
            try {
                aesAlg = new RijndaelManaged();
                aesAlg.Key = Key;
                aesAlg.IV = IV;
                ICryptoTransform encryptor = aesAlg.CreateEncryptor( aesAlg.Key, aesAlg.IV );
                msEncrypt = new MemoryStream();
                // Disposing the CryptoStream through the writer flushes the final padded block
                // into msEncrypt, so ToArray must come after these blocks; ToArray still works
                // once msEncrypt is closed.
                using ( CryptoStream csEncrypt = new CryptoStream( msEncrypt, encryptor, CryptoStreamMode.Write ) ) {
                    using ( StreamWriter swEncrypt = new StreamWriter( csEncrypt ) ) {
                        swEncrypt.Write( plainText );
                    }
                }
            } finally {
                if ( aesAlg != null )
                    aesAlg.Clear();
            }
            return byteAr2HexStr( msEncrypt.ToArray() );
        }

        /// <summary>
        /// The encrypted string is decrypted
        /// </summary>
        /// <param name="cipherHexText">AES encrypted string in hexadecimals</param>
        /// <returns>the cipher is decrypted and its plain text is returned</returns>
        public string decryptStringFromBytes_AES( string cipherHexText )
        {
            // Gives null for an odd byte count or bad hex digits, which the checks below turn into
            // an empty result; a null cipherHexText throws inside this call instead.
            byte[] cipherBytes = hexStr2ByteAr( cipherHexText );
            byte[] Key;
            byte[] IV;
            GetKeyIv( eK, ni, out Key, out IV );
            // Validation failures return an empty string rather than an exception.
            try {
                if ( cipherBytes == null || cipherBytes.Length <= 0 )
                    throw new ArgumentNullException( "cipherText" );
                if ( Key == null || Key.Length <= 0 )
                    throw new ArgumentNullException( "Key" );
                if ( IV == null || IV.Length <= 0 )
                    throw new ArgumentNullException( "IV" );
            } catch {
                return "";
            }
            RijndaelManaged aesAlg = null;
            string plaintext = null;
            try {
                aesAlg = new RijndaelManaged();
                aesAlg.Key = Key;
                aesAlg.IV = IV;
                ICryptoTransform decryptor = aesAlg.CreateDecryptor( aesAlg.Key, aesAlg.IV );
                using ( MemoryStream msDecrypt = new MemoryStream( cipherBytes ) ) {
                    // A wrong key or damaged ciphertext breaks the padding of the last block, and
                    // the CryptographicException raised from ReadToEnd is not caught here.
                    using ( CryptoStream csDecrypt = new CryptoStream( msDecrypt, decryptor, CryptoStreamMode.Read ) ) {
                        using ( StreamReader srDecrypt = new StreamReader( csDecrypt ) ) {
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            } finally {
                if ( aesAlg != null )
                    aesAlg.Clear();
            }
            return plaintext;
        }

        /// <summary>
        /// Only checks that RijndaelManaged accepts the derived key and IV sizes, and prints the
        /// message if a setter rejects them.
        /// </summary>
        public void test()
        {
            try {
                RijndaelManaged rm = new RijndaelManaged();
                byte[] rK, rI;
                 GetKeyIv( eK, ni, out rK, out rI );
                 rm.Key = rK;
                 rm.IV = rI;
            } catch ( Exception e ) {
                Console.WriteLine( "Error: {0}", e.Message );
            }
        }

        /// <summary>
        /// Getting Key and IV values
        /// </summary>
        private bool GetKeyIv( string k, int n, out byte[] rK, out byte[] rI )
        {
            // Each leading group of four characters holds a key byte pair and then an IV byte
            // pair, and the rest of k is appended to the key. With 96 characters and n = 16, the
            // groups fill rK[0..15] and rI[0..15], and the remaining 32 characters fill
            // rK[16..31]. It always returns true.
            string svI = k.Substring( 0, n * 4 );
            string sK = k.Substring( n * 4 );
            int nK = (k.Length / 2) - n;
            rK = new byte[nK];
            rI = new byte[n];
            int ryi = 0;
            for ( int t2 = 0; t2 < (n * 4); t2 += 4 ) {
                rK[ryi] = Convert.ToByte( svI.Substring( t2, 2 ), 16 );
                rI[ryi] = Convert.ToByte( svI.Substring( t2 + 2, 2 ), 16 );
                ryi++; //npodla iteracii
            }
            for ( int t3 = 0; t3 < sK.Length; t3 += 2 ) {
                rK[ryi] = Convert.ToByte( sK.Substring( t3, 2 ), 16 );
                ryi++;
            }
            return true;
        }

        /// <summary>
        /// Joins the oddness of the both passed hashed keys
        /// </summary>
        private string GetPropVal( string hkey, string hiv, out int lniv )
        {
            // For each index it puts the IV piece before the key piece, appends any extra key
            // pieces and drops extra IV pieces; lniv receives the IV piece count.
            string[] ayhkey = hkey.Split( '-' );
            string[] ayhiv = hiv.Split( '-' );
            lniv = ayhiv.Length;
            string s = "";
            for ( int g = 0; g < ayhkey.Length; g++ ) {
                if ( g < ayhiv.Length ) {
                    s = s + ayhiv[g] + ayhkey[g];
                } else {
                    s = s + ayhkey[g];
                }
            }
            return s;
        }

        //string of bytes>>>>>>bytes>>>>>>>>> (using it widely, with the second one too !)

        private string byteAr2HexStr( byte[] arByt )
        {
            // Two hex digits per byte with no separators, e.g. {0x0A, 0xFF} -> "0AFF".
            return BitConverter.ToString( arByt ).Replace( "-", "" );
        }

        public byte[] hexStr2ByteAr( string hexStr ) //real hexa string !!! twice shorter !
        {
            byte[] bbb = null;  //zero
            // Converts only when len/2 is even: "ABCD" gives two bytes, "ABC" and "ABCDEF" give
            // null, and "ABCDE" gives two bytes and ignores the last character.
            int lhexStr = hexStr.Length / 2;
            int wmod = lhexStr % 2;
            if ( wmod == 0 ) {
                bbb = new byte[hexStr.Length / 2];
                try {
                    for ( int u1 = 0; u1 < lhexStr; u1++ ) {
                        bbb[u1] = Convert.ToByte( hexStr.Substring( u1 * 2, 2 ), 16 );
                    }
                } catch {
                    bbb = null;
                }
            }
            return bbb;
        }


        /// <returns>hash formatted in hexadecimals</returns>
        public string generateCrConst()
        {
            string sh = "";
            // A new instance holds a random 32-byte key and 16-byte IV, so the result is 16
            // IV-then-key groups followed by 16 key bytes, 96 hex characters in all.
            RijndaelManaged rm = new RijndaelManaged();
            string strK = BitConverter.ToString( rm.Key );
            string strI = BitConverter.ToString( rm.IV );
            int pposl = 0;
            sh = GetPropVal( strK, strI, out pposl );//one hash
            return sh;
        }

    }
}
