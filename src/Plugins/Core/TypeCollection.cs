using System;
using System.Collections.Generic;

namespace LiveEventLogListener.Plugins.Core
{
    /// <summary>
    /// All and Empty are both empty lists, told apart only by reference.
    /// </summary>
    public class TypeCollection:List<Type>
    {
        /// <summary>
        /// Used to Designate a special Collection of Types; a
        /// TypeCollection with no contents.
        /// </summary>
        public static readonly TypeCollection Empty = new TypeCollection();

        /// <summary>
        /// Used to Designate a special Collection of Types; a
        /// TypeCollection of ALL Types
        /// </summary>
        public static readonly TypeCollection All = new TypeCollection();

        /// <summary>
        /// Returns true if this collection is the special
        /// "All" type.
        /// </summary>
        public bool IsAllTypes()
        {
            // Reference comparison: a new empty collection is neither All nor Empty, and items
            // added to either shared instance affect every user.
            return (this == TypeCollection.All);
        }

        /// <summary>
        /// Returns true if this collection is the special
        /// "Empty" type.
        ///</summary>
        public bool IsEmptyTypes()
        {
            return (this == TypeCollection.Empty);
        }

    }
}
