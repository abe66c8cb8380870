/*
 * Tracks how often the application is used and decides when to look for updates, using saved user
 * settings for the use count and the last check date. Update status comes from comparing the
 * running assembly's version with one fetched from a remote version-check web service.
 */
using System;
using System.Reflection;

namespace LiveEventLogListener
{
    /// <summary>
    /// Represents the application.
    /// </summary>
    public class Application
    {
        private DateTime _applicationStartTime = DateTime.Now;

        private static void doUpgrade()
        {
            www.drarinia.co.uk.Version.VersionCheckWebService checker = new LiveEventLogListener.www.drarinia.co.uk.Version.VersionCheckWebService();

        }
        public bool needToCheckForUpdate
        {

            get 
            {
                int freq = Properties.Settings.Default.updateCheckFrequencyDays;
                // Elapsed whole days must exceed the frequency: with a frequency of 7, a check 8
                // days ago is due, but one exactly 7 days ago is not.
                bool needToCheck = freq < DateTime.Now.Subtract(Properties.Settings.Default.LastVersionCheckDate).Days;
                // A read that finds a check due also stamps the check date, so a second read
                // straight after returns false.
                if (needToCheck)
                {
                    Properties.Settings.Default.LastVersionCheckDate = DateTime.Now;
                }
                return needToCheck;
            }
        }
        public int UsedCount
        {

            get
            {
                return Properties.Settings.Default.UsedCount;
            }
            set
            {
                Properties.Settings.Default.UsedCount++;
                Properties.Settings.Default.Save();
            }
        }
         



        public bool IsLatestVersion()
        {
            Version latestVersion = LatestVersion;
            Version thisVersion = CurrentVersion;

            // A local build newer than the published one also counts as latest. The comparison is
            // numeric per component, so 1.10 is above 1.2.
            return thisVersion >= latestVersion;
        }

        private static Version LatestVersion
        {
            get
            {
                www.drarinia.co.uk.Version.VersionCheckWebService service = new LiveEventLogListener.www.drarinia.co.uk.Version.VersionCheckWebService();
                www.drarinia.co.uk.Version.Version latestVersion = service.Latest();
                service.Dispose();
                // The service's version object is turned into text and parsed back into a
                // System.Version so it can be compared with CurrentVersion.
                return new Version(latestVersion.ToString());
            }
        }

        public Version CurrentVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }
    }
}
