using System;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace MyYouTube
{
    /// <summary>
    /// Keeps the trial state in HKEY_CURRENT_USER\Software\MyYouTube: the number of finished
    /// downloads and the registration key once one is accepted. Every method answers with an int
    /// where a multiple of 13 means yes and any other number no.
    /// </summary>
    public class RegHelper
    {
        /// <summary>
        /// Downloads an unregistered copy may finish.
        /// </summary>
        public const int FREE_DOWNLOADS = 10;

        public const string KEY_PATH = @"Software\MyYouTube";
        private const string DOWNLOADS_VALUE = "Downloads";
        private const string KEY_VALUE = "Key";

        private const int YES = 13;
        private const int NO = 1;

        // called once at start: creates the entry on first run, yes when the copy is registered
        public static int initRun()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_PATH))
            {
                if (null == key.GetValue(DOWNLOADS_VALUE))
                {
                    key.SetValue(DOWNLOADS_VALUE, 0);
                }
            }
            return isRegistered() ? YES : NO;
        }

        // counts a finished download when needsUpdate is set; bFirst marks the start-up call, which
        // asks nothing more. Yes while the copy is registered or free downloads remain.
        public static int checkAfterDownloaded(Boolean needsUpdate, Boolean bFirst)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_PATH))
            {
                int downloads = Convert.ToInt32(key.GetValue(DOWNLOADS_VALUE, 0));
                if (needsUpdate)
                {
                    downloads++;
                    key.SetValue(DOWNLOADS_VALUE, downloads);
                }
                return (isRegistered() || downloads < FREE_DOWNLOADS) ? YES : NO;
            }
        }

        // called after the about box closes: yes when the copy is now registered
        public static int checkAfterReg()
        {
            return isRegistered() ? YES : NO;
        }

        // stores the key only when it passes the rule; yes when it was stored
        public static int register(string regKey)
        {
            if (!isValidKey(regKey))
            {
                return NO;
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_PATH))
            {
                key.SetValue(KEY_VALUE, regKey);
            }
            return YES;
        }

        private static Boolean isRegistered()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KEY_PATH))
            {
                return (null != key) && isValidKey(key.GetValue(KEY_VALUE) as string);
            }
        }

        // A key is four groups of four capital letters or digits joined by dashes, whose character
        // codes, each weighted by its position, add up to a multiple of 131.
        private static Boolean isValidKey(string regKey)
        {
            if (null == regKey || !Regex.IsMatch(regKey, "^[A-Z0-9]{4}(-[A-Z0-9]{4}){3}$"))
            {
                return false;
            }
            int sum = 0;
            for (int i = 0; i < regKey.Length; i++)
            {
                sum += (i + 1) * regKey[i];
            }
            return (sum % 131) == 0;
        }
    }
}
