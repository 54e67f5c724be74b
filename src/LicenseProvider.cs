using System;
using Microsoft.Win32;
using System.Text;
using System.Configuration;
using System.Security.Cryptography;
using DroppingOddsMonitor;

namespace DroppingOddsMonitor
{
    /// <summary>
    /// License values are stored under HKCU\Software\RDB. They are decrypted with TripleDES, using
    /// mainKey as the passphrase.
    /// </summary>
    public static class LicenseProvider
    {
        /// <summary>
        /// The same string is both the registry subkey name and the decryption passphrase. Changing
        /// it moves the storage location and changes the key together.
        /// </summary>
        public static string mainKey = "RDB";
        public static string firstRunDateKey = "FR";
        public static string expDateKey = "ED";
        public static String DEFAULT_KEY_VALUE = "0";

        /// <summary>
        /// The current culture's formats are tried first, then exact yyyy-MM-dd with the invariant
        /// culture. A string that matches neither throws FormatException to the caller.
        /// </summary>
        public static DateTime convertToDateTime(string dateString)
        {
            DateTime retDateTime;
            if (DateTime.TryParse(dateString, out retDateTime)) return retDateTime;
            else return DateTime.ParseExact(dateString, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
        }

        // Metoda zwraca odszyfrowany klucz aktywacji program ma wszystkie potrzebne infos o tym jaką ma mieć formę.
        public static String readDecryptedKeyValue(String keyName)
        {
            try
            {
                // A missing value yields null without any decryption. A decryption failure is also
                // turned into null below, so callers cannot tell an absent value from an
                // unreadable one.
                String retKeyVal = readFromRegisty(keyName);
                if (retKeyVal == null) return null;
                else return Decrypt(retKeyVal, mainKey, true);
                
            }
            catch (Exception exc)
            {
                LogTool.logAnAction(exc);
                return null;
            }
        }

        private static string readFromRegisty(String keyName)
        {
            String tmpVal = null;
            try
            {
                // OpenSubKey returns null for a missing subkey, and the cast fails for a value
                // that is not a string. Both exceptions are caught and give null.
                RegistryKey myRegKey = Registry.CurrentUser.OpenSubKey(@"Software").OpenSubKey(mainKey);
                tmpVal = (string)myRegKey.GetValue(keyName);
            }
            catch (Exception)
            {
                tmpVal = null;
            }

            return tmpVal;
        }

        // Fukcja deszyfrująca wiadomość. JEst to symetryczny algorytm tripledes dlatego do jej deszyfrowania używany
        // jest ten sam klucz którym była szyfrowana.
        public static String Decrypt(String cipherString, String key, Boolean useHashing)
        {
            try
            {

                byte[] keyArray;
                // Tablica typu byte do przechowywania otrzymanej wiadomości przerobionej z String'a która ma 
                // zostać odszyfrowana.
                byte[] toDecryptArray = Convert.FromBase64String(cipherString);

                System.Configuration.AppSettingsReader settingsReader =
                                                    new AppSettingsReader();

                // With hashing, the 16-byte MD5 digest of key becomes the TripleDES key, which is
                // the two-key form. Without hashing, key must have at least 24 characters or
                // Substring throws, and those characters must encode to exactly 24 bytes.
                if (useHashing)
                {
                    // Tworzenie tablicy typu byte do przechowywania klucza MD5
                    MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                    // Obsługa ciągu znaków widzianego jako tablica bajtów z użyciem kodowania UTF8 tworzenie 'tablicy'
                    // znaków/bajtów na podstawie klucza alfanumerycznego.
                    keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                    // Czyszczenie obiektu ..hash(md5)
                    hashmd5.Clear();
                }
                else
                // Jezeli nie użyto hash'@ w czasie zaszyfrowania wiadomości to po pobraniu odpowiedniego klucza
                // jest np. przerabiany na tablicę typu byte z zapomocą kodera UTF8 do postaci batów
                    keyArray = UTF8Encoding.UTF8.GetBytes(key.Substring(0, 24));

                // Tworzenie obiektu dostarczającego kryptologicznych usług dla algorytmu TripleDES
                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

                // o Ustawienie Key właściwość dla danego algorytmu
                tdes.Key = keyArray;
                // o Ustawienie Mode właściwość dla danego algorytmu
                tdes.Mode = CipherMode.ECB;
                // o Ustawienie Padding właściwość dla danego algorytmu
                tdes.Padding = PaddingMode.PKCS7;

                // Tworzenie deszyfratora.
                ICryptoTransform cTransform = tdes.CreateDecryptor();
                // 1) W TEJ cienkiej linii w zmiennej resultArray ląduje zdeszyfrowana wiadomość
                byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
                // 2) Czyszczenie obiektu TripleDES
                tdes.Clear();
                // 3) Zdeszyfrowana wiadomość byty zostaje przerobiona na ciąg znaków i zwracana w metodzie jako STRING
                return UTF8Encoding.UTF8.GetString(resultArray);
            }
            catch (Exception Exc)
            {
                // The cipher text goes into the log before the exception is rethrown.
                // readDecryptedKeyValue catches the rethrown exception and returns null.
                String tmpMessage = "error on Decrypt. " + Exc.Message + "cipher: " + cipherString;
                LogTool.logAnAction(tmpMessage);
                throw Exc;
            }
        }
    }
}
