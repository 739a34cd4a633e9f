using System;


[Serializable]
public enum ELobbyPage {
    /// <summary>
    /// Ordinals must line up with ELobbyPageFileName, so MainLobby (0) pairs with None_1 (0) and
    /// MultiPVP_Party (21) with Multi_PvP_Party (21).
    /// </summary>
    MainLobby,//MainLobby_Page
    Inventory,//Main_Inven_Page
    Warehouse,//Main_Warehouse_Page - Postbox,
    Mission,
    Market,//Main_Market_Page
    _SingleChapter,
    _SingleAct,
    _SingleStart,
    MultiMode,//Multi_Mode_Page
    MultiPVP,//Multi_PvP_Page
    _MultiCoop,//Multi_Coop_Page
    _SpecialMode,//Multi_Special_Page
    MultiStart,//Multi_Start_Page
    MainWeaponInven,//MainWeaponInven_Page
    MainCharacterInven,//MainCharacterInven_Page
    _SingleWorldMap,//_SingleWorldMap_Page
    MainWeaponDisassemble,//MainWeaponDisassemble_Page
    MainFriend,//Main_Friend_Page
    MainFriendInfo,//Main_FriendInfo_Page
    MainClan,//Main_Clan_Page
    /// <summary>
    /// None sits at 20 between real pages, so a range check against None does not exclude
    /// MultiPVP_Party.
    /// </summary>
    None,
    MultiPVP_Party,//Multi_PvP_Party_Page
    Count
}
