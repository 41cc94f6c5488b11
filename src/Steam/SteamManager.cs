using System;
using Steamworks;

namespace Steam {
	public static class SteamManager {
		public static SteamStats Stats;

		public static bool Initialised;

		public static bool Initialise() {
			// Stats is created only when SteamAPI.Init succeeds, so it stays null after a failed
			// start.
			Initialised = SteamAPI.Init();
			if (Initialised) {
				Stats = new SteamStats();
				return true;
			}
			else {
				Console.WriteLine("SteamAPI.Init() failed!");
				return false;
			}
		}

		/// <summary>
		/// Call only after Initialise returns true and before Shutdown, since Stats is null
		/// otherwise.
		/// </summary>
		public static void Update() {
			SteamAPI.RunCallbacks ();
			Stats.Update ();
		}

		public static void Shutdown() {
			SteamAPI.Shutdown();
			Stats = null;
		}
	}
}
