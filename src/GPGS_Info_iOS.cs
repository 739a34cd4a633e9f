/*
 * String constants for achievement IDs and one leaderboard ID. The achievements come in stepped
 * series: kill enemy in six steps, team match in four, individual match in four, plus create
 * account. Since they are const, every use is compiled in as the literal.
 */
using UnityEngine;

public static class GPGS_Info_iOS
{
    /// <summary>
    /// Kill-enemy steps 1 to 6 each have their own ID string.
    /// </summary>
    public const string achievement_kill_enemy_step1 = "YOUR_ACHIEVEMENT_ID_KILL_ENEMY_STEP1";
    public const string achievement_kill_enemy_step2 = "YOUR_ACHIEVEMENT_ID_KILL_ENEMY_STEP2";
    public const string achievement_kill_enemy_step3 = "YOUR_ACHIEVEMENT_ID_KILL_ENEMY_STEP3";
    public const string achievement_kill_enemy_step4 = "YOUR_ACHIEVEMENT_ID_KILL_ENEMY_STEP4";
    public const string achievement_kill_enemy_step5 = "YOUR_ACHIEVEMENT_ID_KILL_ENEMY_STEP5";
    public const string achievement_kill_enemy_step6 = "YOUR_ACHIEVEMENT_ID_KILL_ENEMY_STEP6";
    /// <summary>
    /// Team-match steps 1 to 4, separate from the individual-match series below.
    /// </summary>
    public const string achievement_play_team_match_step1 = "YOUR_ACHIEVEMENT_ID_TEAM_MATCH_STEP1";
    public const string achievement_play_team_match_step2 = "YOUR_ACHIEVEMENT_ID_TEAM_MATCH_STEP2";
    public const string achievement_play_team_match_step3 = "YOUR_ACHIEVEMENT_ID_TEAM_MATCH_STEP3";
    public const string achievement_play_team_match_step4 = "YOUR_ACHIEVEMENT_ID_TEAM_MATCH_STEP4";
    public const string achievement_create_account = "YOUR_ACHIEVEMENT_ID_CREATE_ACCOUNT";
    public const string achievement_play_individual_match_step1 = "YOUR_ACHIEVEMENT_ID_INDIVIDUAL_MATCH_STEP1";
    public const string achievement_play_individual_match_step2 = "YOUR_ACHIEVEMENT_ID_INDIVIDUAL_MATCH_STEP2";
    public const string achievement_play_individual_match_step3 = "YOUR_ACHIEVEMENT_ID_INDIVIDUAL_MATCH_STEP3";
    public const string achievement_play_individual_match_step4 = "YOUR_ACHIEVEMENT_ID_INDIVIDUAL_MATCH_STEP4";
    /// <summary>
    /// This string equals GPGS_Info_Android.leaderboard_score.
    /// </summary>
    public const string leaderboard_test = "YOUR_LEADERBOARD_ID";
}
