namespace LiveEventLogListener.Listeners.ULSLog
{
    /// <summary>
    /// Matches ULS entries by area, category and level; a criterion left null matches any value.
    /// </summary>
    public class ULSEntryFilter
    {
        public string Area { get; set; }
        public string Category { get; set; }
        public string Level { get; set; }

        public bool Matches(ULSLogEntry e)
        {
            return (null == Area || Area == e.Area)
                && (null == Category || Category == e.Category)
                && (null == Level || Level == e.Level);
        }
    }
}
