/*
 * Combines ULS entry filters with OR logic: an entry passes when any filter matches it, and a
 * collection is reduced to its passing entries in their original order.
 */
using System.Collections.Generic;

namespace LiveEventLogListener.Listeners.ULSLog {
  public class ULSEntryFilterCollection : List<ULSEntryFilter> {

    /// <summary>
    /// With no filters this returns false, so every entry is rejected.
    /// </summary>
    public bool Matches(ULSLogEntry e) {
      var result = false;
      foreach (var filter in this) {
        if (filter.Matches(e)) {
          result = true;
          break;
        }
      }
      return result;
    }

    /// <summary>
    /// Builds a new collection and leaves the input unchanged.
    /// </summary>
    public ULSLogEntryCollection Matches(ULSLogEntryCollection entries) {

      var filteredEntries = new ULSLogEntryCollection();

      foreach (var entry in entries) {
        if (Matches(entry)) {
          filteredEntries.Add(entry);
        }
      }

      return filteredEntries;

    }

  }
}
