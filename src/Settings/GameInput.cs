/*
 * Holds a game's type, name and dat path, and derives the game folder from that path.
 */
using System;
using GtaToFps.Data;

namespace GtaToFps.Settings
{
	public class GameInput
	{
		public Project.Game Type;
		public bool IsAvailable;

		public string GameDir
		{
			get
			{
				try
				{
					// Drops the last two '/'-separated parts, so "C:/g/data/gta3.dat" gives
					// "C:/g/". A path with no '/' throws, and the catch returns "".
					int slashIdx = DatFile.LastIndexOf('/');
					slashIdx = DatFile.Substring(0, slashIdx).LastIndexOf('/');
					return DatFile.Substring(0, slashIdx + 1);
				}
				catch
				{
					return "";
				}
			}
		}

		public string Name = "";
		public string DatFile = "";

		public GameInput(Project.Game type, string name, string datFile)
		{
			Type = type;
			Name = name;
			DatFile = datFile;
		}
	}
}
