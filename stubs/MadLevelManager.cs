// Stand-in for Mad Level Manager: the level order that the host sets, levels loaded through the
// engine by name, and the level profile kept in PlayerPrefs.
using System;
using UnityEngine;

namespace MadLevelManager
{
	public static class MadLevel
	{
		// The levels in play order, set by the host.
		public static string[] order = new string[0];

		public static string currentLevelName { get { return Application.loadedLevelName; } }

		public static void LoadLevelByName(string levelName) { Application.LoadLevel(levelName); }

		public static string GetNextLevelName()
		{
			int next = Array.IndexOf(order, currentLevelName) + 1;
			return next > 0 && next < order.Length ? order[next] : null;
		}

		public static bool HasNext() { return GetNextLevelName() != null; }
		public static void LoadNext() { LoadLevelByName(GetNextLevelName()); }
	}

	public static class MadLevelProfile
	{
		public static void SetLevelBoolean(string levelName, string property, bool value) { PlayerPrefs.SetInt(levelName + "/" + property, value ? 1 : 0); }
		public static bool GetLevelBoolean(string levelName, string property) { return PlayerPrefs.GetInt(levelName + "/" + property) == 1; }
		public static void SetCompleted(string levelName, bool completed) { SetLevelBoolean(levelName, "completed", completed); }
		public static void SetLocked(string levelName, bool locked) { SetLevelBoolean(levelName, "locked", locked); }
	}
}
