namespace LiveEventLogListener.Listeners
{
    /// <summary>
    /// A collection of listeners that can be stopped together.
    /// </summary>
    public interface IListenerCollection
    {
        void StopAll();
    }
}
