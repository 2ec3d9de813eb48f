/*
 * A singleton scene manager. It maps scene names to factory methods, starts with the loading
 * scene, and passes each frame's update and draw to the current scene. ChangeBamen ends the old
 * scene, creates the new one and starts it.
 */
using System;
using System.Collections.Generic;
using Taiko.Bamen;

namespace Taiko
{
	class Taiko_BamenControl
	{
		public static Taiko_BamenControl Singleton_pattern { get; private set; }

		Dictionary<string, Func<Taiko_BamenBase>> BamenMap = new Dictionary<string, Func<Taiko_BamenBase>>()
		{
			{"Loading", Bamen_Loading.Sakusei},
			{"SongSelect", Bamen_SongSelect.Sakusei},
			{"Enso", Bamen_Enso.Sakusei },
			{"SongLoading", Bamen_SongLoading.Sakusei },
			{"Result", Bamen_Result.Sakusei },
			{"Entry", Bamen_Entry.Sakusei }
		};

		Taiko_BamenBase nowBamen;

		/// <summary>
		/// This is called from inside a scene's own Byoga, so the rest of that scene's Byoga still
		/// runs after it has been replaced.
		/// </summary>
		public int ChangeBamen(string name)
		{

			nowBamen.Owari();

			// An unknown name throws KeyNotFoundException after the old scene's Owari has already
			// run.
			nowBamen = BamenMap[name]();

			nowBamen.Hajimari();

			return 0;
		}

		/// <summary>
		/// The instance is created on first use of the class, and creating it builds Bamen_Loading
		/// and runs its Hajimari.
		/// </summary>
		static Taiko_BamenControl()
		{
			Singleton_pattern = new Taiko_BamenControl();
		}

		public void Koushin()
		{
			nowBamen.Koushin();
		}

		public void Byoga()
		{
			nowBamen.Byoga();
		}

		public Taiko_BamenControl()
		{
			nowBamen = new Bamen_Loading();
			nowBamen.Hajimari();
		}
	}
}
