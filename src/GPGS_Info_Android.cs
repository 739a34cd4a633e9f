/*
 * String constants holding one leaderboard ID and one achievement ID.
 */
using UnityEngine;

public static class GPGS_Info_Android
{
	public const string leaderboard_score = "YOUR_LEADERBOARD_ID";
	public const string achievement_install_game = "YOUR_ACHIEVEMENT_ID_INSTALL_GAME";
}
