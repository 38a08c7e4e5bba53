using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PolygonX.view
{
	/// <summary>
	/// The material list of the program, kept in the materials file (a TLV container written by
	/// Filament.ExportTLV; legacy ;renveraFilament lines are read too).
	/// </summary>
	public class FilamentList : List<Filament>
	{
		private readonly string fileName;

		/// <summary>
		/// Raised after the list has been saved with a change.
		/// </summary>
		public event EventHandler OnListChange;

		public FilamentList(string file)
		{
			fileName = file;
		}

		/// <summary>
		/// Reads the list from its file. Until the user's file has been saved once, the built-in
		/// list that ships with the program (data/materials beside it) is read.
		/// </summary>
		public void FillFilamentList()
		{
			Clear();
			string path = File.Exists(fileName) ? fileName : Path.Combine(Main.polygonPath, "data", "materials");
			if (!File.Exists(path))
				return;
			foreach (object profile in Filament.GetProfilesList(File.ReadAllBytes(path)))
			{
				var f = new Filament();
				if (f.ImportFilament(profile))
					Add(f);
			}
		}

		/// <summary>
		/// The material of that name, or null.
		/// </summary>
		public Filament GetFilament(string name)
		{
			return Find(f => f.Name == name);
		}

		/// <summary>
		/// Writes the whole list to its file and raises OnListChange.
		/// </summary>
		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(fileName));
			using (var fs = new FileStream(fileName, FileMode.Create))
				Filament.ExportTLV(fs, this.SelectMany(f => f.ExportFilament()).ToArray());
			OnListChange?.Invoke(this, EventArgs.Empty);
		}
	}
}
