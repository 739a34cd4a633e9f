using Assets.Scripts.Csv.Struct;

public class BattleRoom
{
	public dfBattleInfo DFBattleInfo;
	public int modeIndex;		// factory index of the room's dfModeInfo
}
