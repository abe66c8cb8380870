/*
 * Plugin exception that carries only a message; its inner exception is always null.
 */
namespace LiveEventLogListener.Plugins.Core.Exceptions
{
    class PluginNotFoundException : PluginExceptionBase
    {
        public PluginNotFoundException(string message) : base(message,null)
        {
        }
    }
}
