// Small working replacement for the Mad Level Manager package: the loaded level's name, and the
// completed flag that LevelComplete sets, kept in PlayerPrefs with the player's other progress.
using UnityEngine;

namespace MadLevelManager
{
	public static class MadLevel
	{
		/// <summary>
		/// The name of the level that the host has loaded.
		/// </summary>
		public static string currentLevelName { get; set; }
	}

	public static class MadLevelProfile
	{
		/// <summary>
		/// Stores 1 or 0 under the PlayerPrefs key "levelName_completed".
		/// </summary>
		public static void SetCompleted(string levelName, bool completed)
		{
			PlayerPrefs.SetInt(levelName + "_completed", completed ? 1 : 0);
		}
	}
}
