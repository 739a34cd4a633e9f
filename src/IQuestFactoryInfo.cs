/*
 * Read-only quest settings: type, check interval, name, clear condition, value and count, accrual
 * type, move location, reward item and next quest index.
 */
using UnityEngine;

public interface IQuestFactoryInfo
{
    EQuestType QuestType { get; }
    ECheckInterval CheckInterval { get; }
    string QuestNameLanguageTable { get; }
    /// <summary>
    /// QuestName is the only member with a setter.
    /// </summary>
    string QuestName { get; set; }

    ENewCondition ClearCondition { get; }
    string ClearValue { get; }
    int ClearCount { get; }
    eAccrueType AccrueType { get; }


    int MoveLocation { get; }
    string RewardItemCode { get; }
    int RewardItemNumber { get; }
    int NextQuestIndex { get; }
}
