/*
 * Keeps a process-wide registry of Terminal objects in one static ArrayList that every caller
 * shares, since all access methods are static. Each method reads or changes the list while holding
 * a lock on its SyncRoot through Monitor.Enter and Monitor.Exit. Terminals are matched by their
 * _id field, and the list is scanned from the front, so the first match wins. When nothing matches
 * or the list is empty, lookups return null and remove or update return false.
 */
namespace SmartAttendantConsole.CallData
{
	using System;
	using System.Collections;
	using System.Threading;

	/// <summary>
	/// Summary description for TerminalManager.
	/// </summary>
	public class TerminalManager
	{
		public TerminalManager()
		{
			// The shared static list is created only when none exists, so any terminals added
			// before are kept.
			if (_terminalList == null)
				_terminalList = new ArrayList();
		}

		~TerminalManager()
		{
		}

		/// <summary>
		/// Empties the existing list in place rather than replacing it, so the same SyncRoot stays
		/// the lock object.
		/// </summary>
		public static void initialize()
		{
			Monitor.Enter(_terminalList.SyncRoot);
			_terminalList.Clear();
			Monitor.Exit(_terminalList.SyncRoot);
		}

		public static void addTerminal(Terminal terminal)
		{
			Monitor.Enter(_terminalList.SyncRoot);
			_terminalList.Add(terminal);
			Monitor.Exit(_terminalList.SyncRoot);
		}

		/// <summary>
		/// Removes only the first terminal whose _id matches, so any later entries with the same id
		/// stay.
		/// </summary>
		public static bool removeTerminal(int terminalId)
		{
			if (_terminalList.Count == 0)
				return false;

			Monitor.Enter(_terminalList.SyncRoot);

			for (int i = 0; i < _terminalList.Count; i++)
			{
				Terminal obTerminal = (Terminal)_terminalList[i];

				if (obTerminal._id == terminalId)
				{
					_terminalList.RemoveAt(i);
					Monitor.Exit(_terminalList.SyncRoot);
					return true;
				}
			}

			Monitor.Exit(_terminalList.SyncRoot);
			return false;
		}

		/// <summary>
		/// Swaps the stored reference at the matching index, so list order is kept, and a terminal
		/// that is not already present is never added.
		/// </summary>
		public static bool updateTerminal(Terminal terminal)
		{
			if (_terminalList.Count == 0)
				return false;

			Monitor.Enter(_terminalList.SyncRoot);

			for (int i = 0; i < _terminalList.Count; i++)
			{
				Terminal obTerminal = (Terminal)_terminalList[i];

				if (obTerminal._id == terminal._id)
				{
					_terminalList[i] = terminal;
					Monitor.Exit(_terminalList.SyncRoot);
					return true;
				}
			}

			Monitor.Exit(_terminalList.SyncRoot);
			return false;
		}

		public static Terminal getTerminalByTerminalId(int terminalId)
		{
			if (_terminalList.Count == 0)
				return null;

			Monitor.Enter(_terminalList.SyncRoot);

			for (int i = 0; i < _terminalList.Count; i++)
			{
				Terminal obTerminal = (Terminal)_terminalList[i];
				if (obTerminal._id == terminalId)
				{
					Monitor.Exit(_terminalList.SyncRoot);
					return obTerminal;
				}
			}

			Monitor.Exit(_terminalList.SyncRoot);

			return null;
		}

		/// <summary>
		/// An index outside 0 to Count minus one returns null instead of throwing, so with 3
		/// terminals, index 3 gives null.
		/// </summary>
		public static Terminal getTerminalByIndex(int index)
		{
			if (_terminalList.Count == 0)
				return null;

			if (index < 0 || _terminalList.Count <= index)
				return null;

			Terminal terminal = null;

			Monitor.Enter(_terminalList.SyncRoot);

			terminal = (Terminal)_terminalList[index];

			Monitor.Exit(_terminalList.SyncRoot);

			return terminal;
		}

		public static int getTerminalCount()
		{
			int count = 0;

			Monitor.Enter(_terminalList.SyncRoot);
			count = _terminalList.Count;
			Monitor.Exit(_terminalList.SyncRoot);

			return count;
		}


		/// <summary>
		/// Created when the type is initialized, so the static methods work without constructing an
		/// instance.
		/// </summary>
		public static ArrayList _terminalList = new ArrayList();

	}
}
