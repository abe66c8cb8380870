/*
 * Declares a helper class that has no members and does nothing.
 */
namespace LiveEventLogListener.CALROREX
{
    class DSLHelper
    {
    }
}
