// PageFileName
public enum ELobbyPageFileName {
    /// <summary>
    /// Member positions match ELobbyPage one for one, with MultiPVP_Party and Multi_PvP_Party both
    /// 21. None_1, None_2 and None_3 fill the MainLobby, Mission and None slots.
    /// </summary>
    None_1,//MainLobby_Page
    Main_Inven,
    Main_Warehouse,//Main_Warehouse_Page - Postbox,
    None_2,
    Main_Market,
    _Single_Chapter,
    _Single_Act,
    _Single_Start,
    Multi_Mode,
    Multi_PvP,
    _Multi_Coop,
    _Multi_Special,
    Multi_Start,
    MainWeaponInven,
    MainCharacterInven,
    _Single_WorldMap,
    MainWeaponDisassemble,
    Main_Friend,//Main_Friend_Page
    Main_FriendInfo,//Main_FriendInfo_Page
    Main_Clan,//Main_Clan_Page
    None_3,
    Multi_PvP_Party,
}
