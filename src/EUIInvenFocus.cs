/// <summary>
/// Count is 3: Master and the two mercenaries.
/// </summary>
public enum EUIInvenFocus
{
    Master,
    Mercenary1,
    Mercenary2,
    Count
}
//캐릭터 , 고용인 1,2
