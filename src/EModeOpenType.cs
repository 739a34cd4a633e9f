/// <summary>
/// None (6) stands for a missing value.
/// </summary>
public enum EModeOpenType {
    SpecialMode,    // 스페셜
    SpecialModeHard, // 스페셜 하드
    CoopMode,      // 협동
    CoopModeHard,  // 협동 하드
    PVPMode,       // PVP
    ChampionMode, //챔피언
    None           // 값이 없을때
}
