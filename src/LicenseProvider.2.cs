/*
 * Reads encrypted string values from a per-user registry subkey and decrypts them, and also
 * provides a lenient date parser. readDecryptedKeyValue fetches the Base64 text through
 * readFromRegisty and passes it to Decrypt with mainKey and hashing turned on. Any failure along
 * that path yields null instead of an exception.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Configuration;
using System.Globalization;

namespace DroppingOddsMonitor
{
    public static class LicenseProvider
    {
        public static string mainKey = "RDB";
        public static string firstRunDateKey = "FR";
        public static string expDateKey = "ED";
        public static string DEFAULT_KEY_VALUE = "0";



        /// <summary>
        /// Tries culture-aware TryParse first. Only when that fails does it fall back to the exact
        /// invariant yyyy-MM-dd form, which throws FormatException (or ArgumentNullException for
        /// null) instead of returning a value, so callers must handle exceptions.
        /// </summary>
        public static DateTime convertToDateTime(string dateString)
        {

            DateTime dateValue;

            if (
                DateTime.TryParse(dateString, out dateValue)
                )
            {
                return dateValue;
            }

            else
               return DateTime.ParseExact(dateString, "yyyy-MM-dd", CultureInfo.InvariantCulture); 
        }



        public static string readDecryptedKeyValue(string keyName)
        {

            try
            {
                string cipherKey = readFromRegisty(keyName);

                if (cipherKey == null)
                {
                    return null;
                }

                else
                    return Decrypt(cipherKey, LicenseProvider.mainKey, true);
            }

            catch (Exception e)
            {
                LogTool.logAnAction(e);
                return null;
            }
        }

        /// <summary>
        /// Any failure returns null, the same as an absent value. This includes a missing
        /// Software\&lt;mainKey&gt; subkey (OpenSubKey returns null and the next call throws) and a
        /// value that is not a string.
        /// </summary>
        private static string readFromRegisty(string keyName)
        {
            string value = null;

            try
            {
                value = (String)Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software").OpenSubKey(mainKey).GetValue(keyName);
            }

            catch (Exception)
            {
                value = null;
            }

            return value;

        }

        /// <summary>
        /// With useHashing, the key text is hashed to 16 MD5 bytes, which TripleDES uses as a
        /// two-part key. Without it, the first 24 characters are encoded, so a key shorter than 24
        /// characters throws. Input must be Base64 of ECB, PKCS7-padded ciphertext; bad input is
        /// logged and rethrown.
        /// </summary>
        public static string Decrypt(string cipherString, string key, bool useHashing)
        {
            try
            {
                byte[] keyArray;
                byte[] toDecryptArray = Convert.FromBase64String(cipherString);
                System.Configuration.AppSettingsReader settingsReader = new AppSettingsReader();
                if (useHashing)
                {
                    MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                    keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));

                    hashmd5.Clear();
                }
                else
                {
                    keyArray = UTF8Encoding.UTF8.GetBytes(key.Substring(0, 24));
                }

                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                ICryptoTransform cTransform = tdes.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
                tdes.Clear();
                return UTF8Encoding.UTF8.GetString(resultArray);
            }

            catch (Exception e)
            {
                LogTool.logAnAction("error on Decrypt. " + e.Message + "cipher: " + cipherString);
                throw e;
            }


        }
    }
}
