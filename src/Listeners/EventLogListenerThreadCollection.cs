using System;

namespace LiveEventLogListener.Listeners
{
	/// <summary>
	/// Holder for multiple <see cref="EventLogListenerThread"/> instances
	/// </summary>
	public class EventLogListenerThreadCollection : System.Collections.Generic.Dictionary<String, EventLogListenerThread>, IListenerCollection, IDisposable
	{
		#region Variables
		/// <summary>
		/// locker for multithread collection access
		/// </summary>
		private readonly object _lock = new object();
		#endregion

		#region Properties

		/// <summary>
		/// Locker for multithread collection access
		/// </summary>
		/// <value>Returns the <see cref="T:System.Object"/> used to synchronize access to a collection.</value>
		/// <returns>An <see cref="T:System.Object"/> used to synchronize access to a collection.</returns>
		/// <remarks>
		///   <para>To guarantee the thread safety of a collection, all operations must be done through the wrapper returned by the <see cref="M:System.Collections.ArrayList.Synchronized(System.Collections.ArrayList)"/> method.</para>
		///   <para>Enumerating through a collection is intrinsically not a thread-safe procedure. Even when a collection is synchronized, other threads can still modify the collection, which causes the enumerator to throw an exception. To guarantee thread safety during enumeration, you can either lock the collection during the entire enumeration or catch the exceptions resulting from changes made by other threads.</para>
		/// </remarks>
		public object SynchRoot
		{
			// This is the same object Clear locks on, so code that enumerates or changes the
			// collection should lock it to stay in step with Clear.
			get { return _lock; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Disposes all listeners and removes them from the collection.
		/// </summary>
		public new void Clear()
		{
			// This hides Dictionary.Clear instead of overriding it, so calling Clear through a
			// Dictionary reference removes entries without disposing them.
			lock (_lock)
			{
				foreach (var listener in Values)
				{
					listener.Dispose();
				}

				// Entries are removed only after the loop, since changing the dictionary while
				// enumerating Values would throw.
				base.Clear();
			}
		}

		/// <summary>
		/// Stops all listeners in the collection.
		/// </summary>
		public void StopAll()
		{
			foreach (var listener in Values)
			{
				listener.Stop();
			}
		}

		/// <summary>
		/// Prepares the collection for disposal by stopping all listeners.
		/// </summary>
		public void EnsureDisposable()
		{
			StopAll();
		}

		#endregion

		#region Implementation of IDisposable

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			// Listeners are stopped first; Clear then disposes and removes them.
			EnsureDisposable();

			Clear();
		}

		#endregion
	}
}
