/*
 * Holds an updater type that can only be created through its static factory, which returns a fresh
 * instance.
 */
namespace LiveEventLogListener
{
    class ApplicationUpdater
    {
        private ApplicationUpdater() { }
        public static ApplicationUpdater CreateUpdater(string ApplicationVersionXMLFileName)
        {
            return new ApplicationUpdater();
        }
    }
}
