/// <summary>
/// Quest conditions; Count is 24. Chapter_Clear (25) through Mercenary_Weapon_Upgrade (28) come
/// after it, so any range that stops at Count leaves them out.
/// </summary>
public enum ENewCondition {
    None,
    Buy_RandomBox,
    Get_Item,
    CharacterMaxLevel,
    CharacterUpgrade,
    Daily_Count,
    DailyClear,
    DailyCounting,
    Friend_ADD,
    IngamePlay,
    AssistCount,
    HeadShotCount,
    KillCount,
    Victory,
    PVP_Rank,
    Send_Medal,
    WeaponCollect,
    Weapone_Upgrade,
    WeaponMaxLevel,
    WeeklyCounting,
    TotalDispatchTime,
    DailyAccessTime,
    Ad_RandomBox,
    Ad_Total,

    Count,

    Chapter_Clear,
    Friend_Play,
    Act_Clear,
    Mercenary_Weapon_Upgrade
}
