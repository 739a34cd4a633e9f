public class MultiPvP : MultiBase
{
	public static MultiPvP instance;
	public Skill_Tab skillTab;

	void Awake()
	{
		instance = this;
	}

	// A start that passes every check waits for the match in the matchmaking popup.
	public override void OnGameStart()
	{
		if (CheckEnableGameStart(true))
			GlobalUI.instance.PopUpClick(EPopUpMenu.POP_MatchMaking);
	}
}
