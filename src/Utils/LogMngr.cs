/*
 * Collects log lines in memory in one shared instance and writes them to a file on request. Each
 * WriteLine stores a comma- or space-separated channel list with its text. SaveToFile appends a
 * framed block with every stored entry that passes the channel filter, and it leaves the stored
 * entries in place.
 */
using System;
using System.IO;
using System.Collections;

namespace GtaToFps.Utils
{
	/// <summary>
	/// Summary description for LogMngr.
	/// </summary>
	public class LogMngr
	{
		static public LogMngr Get { get { return _logMngr; } }

		public void WriteLine(string channels, string text)
		{
			Entry entry = new Entry();
			entry.Channels = channels;
			entry.Text = text;
			_entries.Add(entry);
		}

		public void SaveToFile(string filename, string channels)
		{
			char[] channelSeparator = new char[2] { ',', ' ' };
			// A null channels argument means no filter, so every entry is written.
			string[] channelNames = channels == null ? null : channels.Split(channelSeparator, StringSplitOptions.RemoveEmptyEntries);

			// Opening in append mode puts each saved block after the earlier ones in the same
			// file.
			using (TextWriter writer = new StreamWriter(filename, true))
			{
				const string separator = "--------------------------------------------";
				writer.WriteLine(separator);
				writer.WriteLine("start log");
				writer.WriteLine(separator);
				foreach (Entry entry in _entries)
				{
					bool shouldWrite = (channelNames == null);
					// Comma and space both separate names, so "a, b" gives "a" and "b"; the empty
					// piece between them is dropped.
					string[] entryChannels = entry.Channels.Split(channelSeparator, StringSplitOptions.RemoveEmptyEntries);
					if (!shouldWrite)
					{
						// An entry is written when any of its channels exactly equals any
						// requested name, with case counted.
						foreach (string channelName in channelNames)
						{
							foreach (string entryChannel in entryChannels)
							{
								if (channelName == entryChannel)
								{
									shouldWrite = true;
									break;
								}
							}
							if (shouldWrite)
							{
								break;
							}
						}
					}

					if (shouldWrite)
					{
						// Channels "a, b" with text "x" print "[a]," on one line and "[b] x" on
						// the next.
						for (int i = 0; i < entryChannels.Length; i++)
						{
							writer.Write("[" + entryChannels[i] + "]");
							if (i != entryChannels.Length - 1)
							{
								writer.WriteLine(",");
							}
							else
							{
								writer.Write(" ");
							}
						}

						writer.WriteLine(entry.Text);
					}
				}
				writer.WriteLine(separator);
				writer.WriteLine("end log");
				writer.WriteLine(separator);
				writer.WriteLine("");
				writer.WriteLine("");
			} // dispose of writer
		}

		struct Entry
		{
			public string Channels;
			public string Text;
		}

		ArrayList _entries = new ArrayList();

		private LogMngr()
		{
		}

		private static LogMngr _logMngr = new LogMngr();
	} // class LogMngr
} // namespace GtaToFps.Utils
