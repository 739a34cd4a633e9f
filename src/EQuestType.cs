/// <summary>
/// Quest categories, the type of IQuestFactoryInfo.QuestType; None is 5.
/// </summary>
public enum EQuestType {
	Daily,
	Weekly,
	Score,
	UnLock,
	Event,
	None
}
