using Assets.Scripts.Csv.Struct;

public class BattleRoom
{
	public dfBattleInfo DFBattleInfo;
}
