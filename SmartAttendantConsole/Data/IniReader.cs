using System;
using System.Collections;
using System.IO;

namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// Reads and writes a plain INI file: "[Section]" lines, each followed by "key=value" lines.
	/// Section and key names are matched without regard to case (the settings are read as
	/// "IsSelectLanguage" but written as "isSelectLanguage"). The file is read once when the
	/// reader is made; every Write or DeleteKey writes it back whole, so the other keys are kept.
	/// </summary>
	public class IniReader
	{
		private string		m_sFileName = string.Empty;
		private ArrayList	m_oLines = new ArrayList();

		// The CM and PS event threads both save the settings (on login, for one); like the
		// profile calls this class stands in for, a read or a write is never cut into by another.
		private static readonly object m_oFileLock = new object();

		public IniReader(string sFileName)
		{
			m_sFileName = sFileName;

			lock (m_oFileLock)
			{
				if (File.Exists(m_sFileName))
				{
					m_oLines.AddRange(File.ReadAllLines(m_sFileName));
				}
			}
		}

		#region Read
		public string ReadString(string sSection, string sKey)
		{
			return ReadString(sSection, sKey, string.Empty);
		}

		/// <summary>
		/// A missing section or key gives sDefault.
		/// </summary>
		public string ReadString(string sSection, string sKey, string sDefault)
		{
			int nLine = FindKey(sSection, sKey);
			if (nLine < 0)
				return sDefault;

			string sLine = (string)m_oLines[nLine];
			return sLine.Substring(sLine.IndexOf('=') + 1).Trim();
		}

		public int ReadInteger(string sSection, string sKey)
		{
			return ReadInteger(sSection, sKey, 0);
		}

		/// <summary>
		/// A missing key, or a value that is not a number, gives nDefault. A uint stored through
		/// Write(long), such as a negative window position, reads back as the same bits.
		/// </summary>
		public int ReadInteger(string sSection, string sKey, int nDefault)
		{
			long nValue;
			if (long.TryParse(ReadString(sSection, sKey, null), out nValue))
				return (int)nValue;

			return nDefault;
		}

		public bool ReadBoolean(string sSection, string sKey)
		{
			return ReadBoolean(sSection, sKey, false);
		}

		/// <summary>
		/// Reads the "True"/"False" that Write(bool) stores; anything else gives bDefault.
		/// </summary>
		public bool ReadBoolean(string sSection, string sKey, bool bDefault)
		{
			bool bValue;
			if (bool.TryParse(ReadString(sSection, sKey, null), out bValue))
				return bValue;

			return bDefault;
		}
		#endregion

		#region Write
		/// <summary>
		/// Replaces the value of an existing key, keeping the key name as the file has it, or adds
		/// the key at the end of its section. A missing section is added at the end of the file.
		/// </summary>
		public void Write(string sSection, string sKey, string sValue)
		{
			int nLine = FindKey(sSection, sKey);
			if (nLine >= 0)
			{
				string sLine = (string)m_oLines[nLine];
				m_oLines[nLine] = sLine.Substring(0, sLine.IndexOf('=')).Trim() + "=" + sValue;
			}
			else
			{
				int nSection = FindSection(sSection);
				if (nSection < 0)
				{
					m_oLines.Add("[" + sSection + "]");
					m_oLines.Add(sKey + "=" + sValue);
				}
				else
				{
					// After the last key line of the section, before any blank lines that
					// separate it from the next one.
					int nInsert = nSection + 1;
					for (int i = nSection + 1; i < m_oLines.Count && !IsSection((string)m_oLines[i]); i++)
					{
						if (((string)m_oLines[i]).Trim().Length > 0)
							nInsert = i + 1;
					}
					m_oLines.Insert(nInsert, sKey + "=" + sValue);
				}
			}

			Save();
		}

		public void Write(string sSection, string sKey, int nValue)
		{
			Write(sSection, sKey, nValue.ToString());
		}

		public void Write(string sSection, string sKey, long nValue)
		{
			Write(sSection, sKey, nValue.ToString());
		}

		public void Write(string sSection, string sKey, bool bValue)
		{
			Write(sSection, sKey, bValue.ToString());
		}

		public void DeleteKey(string sSection, string sKey)
		{
			int nLine = FindKey(sSection, sKey);
			if (nLine < 0)
				return;

			m_oLines.RemoveAt(nLine);
			Save();
		}
		#endregion

		#region Private
		private void Save()
		{
			lock (m_oFileLock)
			{
				File.WriteAllLines(m_sFileName, (string[])m_oLines.ToArray(typeof(string)));
			}
		}

		private static bool IsSection(string sLine)
		{
			sLine = sLine.Trim();
			return sLine.StartsWith("[") && sLine.EndsWith("]");
		}

		private int FindSection(string sSection)
		{
			for (int i = 0; i < m_oLines.Count; i++)
			{
				string sLine = ((string)m_oLines[i]).Trim();
				if (IsSection(sLine) &&
					string.Compare(sLine.Substring(1, sLine.Length - 2).Trim(), sSection, StringComparison.OrdinalIgnoreCase) == 0)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Index of the key's line inside its section, or -1.
		/// </summary>
		private int FindKey(string sSection, string sKey)
		{
			int nSection = FindSection(sSection);
			if (nSection < 0)
				return -1;

			for (int i = nSection + 1; i < m_oLines.Count; i++)
			{
				string sLine = (string)m_oLines[i];
				if (IsSection(sLine))
					break;

				int nEqual = sLine.IndexOf('=');
				if (nEqual > 0 && string.Compare(sLine.Substring(0, nEqual).Trim(), sKey, StringComparison.OrdinalIgnoreCase) == 0)
					return i;
			}
			return -1;
		}
		#endregion
	}
}
