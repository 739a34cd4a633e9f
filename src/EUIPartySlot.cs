/// <summary>
/// Party slots for two mercenaries and two friends; None is 4.
/// </summary>
public enum EUIPartySlot
{
    Mercenary1,
    Mercenary2,
    Friend1,
    Friend2,
    None
}
//캐릭터 , 고용인 1,2
