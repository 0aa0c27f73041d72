/*
 * Combines clsCrDec2 string decryption and hex conversions with calls on the sk field. geli
 * decrypts stored values into numbers, passes them to SFNTGetLicense together with bytes from
 * getsfk, and returns lha when the call returns 0. getAppsI decodes a packed decimal number into a
 * text of versions. The cr16b and dcr16b methods move data through the sk encryption calls in hex
 * form. Every method uses the same two helper objects that each instance creates.
 */
using System;

namespace Funkcie
{
    public class clsSkJobs
    {
        clsCrDec2 crdec = new clsCrDec2();
        clsSK sk = new clsSK();

        /// <summary>
        /// Reads the licence identifier from the protection key
        /// </summary>
        /// <returns>the licence identifier, or 0 when the key does not answer</returns>
        public uint geli()
        {
            string sfuid = crdec.decryptStringFromBytes_AES( "" );
            // TryParse leaves 0 when the text is not a number, so the licence call still runs,
            // with zero values.
            uint sfuid_uint; UInt32.TryParse( sfuid, out sfuid_uint );
            string uid = crdec.decryptStringFromBytes_AES( "" );
            uint uid_uint; UInt32.TryParse( uid, out uid_uint );
            byte[] uid_yyy = getsfk();

            uint getlicR = sk.SFNTGetLicense( uid_uint, uid_yyy, sfuid_uint, 32 );
            // Only a 0 status counts as success; lha is read after the call, and any other status
            // gives 0.
            if ( getlicR == 0 ) {
                uint a1_lid = (uint)sk.lha;
                return a1_lid;
            }
            return 0;
        }

        /// <summary>
        /// The value is stored as an AES encrypted hexadecimal string.
        /// </summary>
        /// <returns>the decrypted bytes</returns>
        private byte[] getsfk()
        {
            string uid_yyy_s = crdec.decryptStringFromBytes_AES( "" );
            byte[] uid_yyy = crdec.hexStr2ByteAr( uid_yyy_s );

            return uid_yyy;
        }

        public string getAppsI( uint nval1 )
        {
            string appsI = "Program: ";
            byte[] giib = new byte[16];
            byte giib1 = 7;
            // If the status is not 0, the result is just the "Program: " prefix.
            uint getcr = sk.SFNTDecrypt( giib1, clsSkConst.CN_MIN_CR, ref giib );
            if ( getcr == 0 ) {
                // The first four bytes of giib are subtracted from nval1, and the uint arithmetic
                // wraps if they are larger; nval1 is a copy, so the caller's value does not
                // change.
                uint delLid = System.BitConverter.ToUInt32( giib, 0 );

                nval1 = nval1 - delLid;

                // Decimal digit fields: the ones and tens digits, the hundreds and thousands
                // digits, and the ten-thousands and hundred-thousands digits are three versions,
                // and the millions digit is an edition code. For example, 1020305 gives 5, 3, 2
                // and edition 1, and any field that is zero is left out of the text.
                uint pver = nval1 % 100;
                string spver = (pver == 0) ? "" : "PÚTaČ v. " + pver + "; ";
                uint apver = nval1 % 10000 / 100;
                string sapver = (apver == 0) ? "" : "GeoTab v. " + apver + " ";
                // The edition text is added only when the hundreds field is non-zero; codes other
                // than 1 and 2 add just "; ".
                if ( apver > 0 ) {
                    uint sa = nval1 % 10000000 / 1000000;
                    string sazip = "";
                    switch ( sa ) {
                    case 1:
                        sazip = "plná verzia; ";
                        break;
                    case 2:
                        sazip = "kontrolný program; ";
                        break;
                    default:
                        sazip = "; ";
                        break;
                    }
                    sapver += sazip;
                }
                uint ggis = nval1 % 1000000 / 10000;
                string sggis = (ggis == 0) ? "" : "RegiS v. " + ggis + "; ";
                appsI = appsI + sapver + sggis + spver;
            }
            return appsI;
        }


        public void getLidaDid( out uint lid2, out uint did2 )
        {
            string s1 = crdec.decryptStringFromBytes_AES( "" );
            // Parse throws on text that is not a uint, unlike the TryParse calls in geli.
            uint lid = UInt32.Parse( s1 );
            string s2 = crdec.decryptStringFromBytes_AES( "" );
            uint did = UInt32.Parse( s2 );
            // Only the low 16 bits are kept, e.g. 0x12345678 -> 0x5678.
            lid2 = lid & 0x0000FFFF;
            did2 = did & 0x0000FFFF;
        }


        /// <summary>
        /// crypts bytes consisted of hexadecimals hiddenly
        /// </summary>
        /// <returns>16 bytes in hexadecimals</returns>
        public string cr16bHexStr( string udaj )
        {
            string vystup = "";

            // Each hex pair becomes one byte; an odd-length udaj makes the last Substring throw.
            byte[] yyy = new byte[udaj.Length / 2];
            //type to byte[]
            for ( int u = 0; u < udaj.Length; u += 2 ) {
                yyy[u / 2] = System.Convert.ToByte( udaj.Substring( u, 2 ), 16 );
            }
            //encrypting
            byte[] crharr = new byte[16];
            // Whatever the length of yyy, the text is taken from the 16-byte buffer, so it is
            // always 32 hex characters.
            sk.SFNTEncrypt( 7, yyy, ref crharr );
            vystup = System.BitConverter.ToString( crharr ).Replace( "-", "" );
            return vystup;
        }
        /// <summary>
        /// crypts word of chars
        /// </summary>
        /// <returns>16 bytes in hexadecimals</returns>
        public string cr16bCharStr( string udaj )
        {
            string vystup = "";

            char[] eech = udaj.ToCharArray();
            //type to byte[]
            byte[] yyy = new byte[udaj.Length];
            for ( int r = 0; r < udaj.Length; r++ ) { //from char type to byte arr
                // Convert.ToByte(char) throws OverflowException for characters above U+00FF.
                yyy[r] = System.Convert.ToByte( eech[r] );
            }
            //encrypting
            byte[] crhbarr16 = new byte[16];
            sk.SFNTEncrypt( 7, yyy, ref crhbarr16 );
            vystup = System.BitConverter.ToString( crhbarr16 ).Replace( "-", "" );
            return vystup;

        }
        /// <summary>
        /// decrypts bytes from its hexadecimal string
        /// </summary>
        /// <returns>bytes of unknown number</returns>
        public byte[] dcr16bChar( string hexstr )
        {
            byte[] yyy = new byte[hexstr.Length / 2];
            //converting string in hexadecimals to bytes
            for ( int u1 = 0; u1 < hexstr.Length; u1 += 2 ) {
                yyy[u1 / 2] = System.Convert.ToByte( hexstr.Substring( u1, 2 ), 16 );
            }
            //decryption
            byte[] crharr = new byte[hexstr.Length / 2];
            sk.SFNTDecrypt( 7, yyy, ref crharr );
            return crharr;
        }
        public string byteAr2String( byte[] yyy )
        {
            string stringnova = "";
            char charek = ' ';
            for ( int a = 0; a < yyy.Length; a++ ) {
                // Each byte becomes the char with the same code, the reverse of the conversion in
                // cr16bCharStr.
                charek = (char)yyy[a];
                stringnova = stringnova + charek;
            }
            return stringnova;
        }
    }
}
