/// <summary>
/// Popup windows. The explicit values 26, 34 and 62 leave 25, 32, 33 and 61 with no member, so
/// walking 0 to Count (103) meets unnamed values. None is 60 and sits mid-list, so it is not an
/// upper bound: POP_PackageItemBuy (62), every PopClan_ popup and the later POP_ members all lie
/// above it. The underscore-prefixed names, such as _POP_LevelUp (14) and _PopClan_PopupInvite
/// (73), still take their own positions, so values after them stay as counted.
/// </summary>
public enum EPopUpMenu {
    POP_Chat,// 채팅 팝업
    POP_Buy,// 구매 안내 팝업
    POP_MatchMaking, //대기 팝업
    POP_Stop,//중간에 멈출 수 없음 팝업
    POP_Message,//메세지 팝업
    POP_Option,
    POP_Mail,
    POP_WeaponChange,
    POP_GachaBuy,
    POP_AutoClear,
    POP_Tutorial,
    POP_Confirmation,
    POP_Nickname,
    POP_Attendance,
    _POP_LevelUp,
    POP_Rank,//randing rating
    _POP_Season_Reward_Reset,
    POP_AlphaStop,
    POP_MessageStep,
    POP_SingleGetWnd,//single window
    POP_Invite_Check,
    POP_Invite_Obtain,
    POP_WeaponDisassemble,
    POP_WeaponDisassembleResult,
    POP_Mission,
    POP_GraphicSetting = 26,
    POP_GachaResultOne,
    POP_GachaResultTen,
    POP_WeaponDetailView,
    POP_CharacterDetailView,
    POP_WeaponDirectChange,
    POP_Road_Summary = 34,
    POP_Road_Detail,
    POP_Package,
    POP_GetWeapon,
    POP_Season_Reward,
    Pop_Road_Complete,
    POP_Sale,
    POP_ItemGain,
    POP_VIP,
    POP_DailyGold,
    _POP_DailyStamina,
    POP_PvP_UserInfo,
    POP_MailGachaResultOne,
    POP_Sale_Count,
    POP_WeaponBatchProcess,
    POP_WeaponBatchSale,
    POP_WeaponBatchDisassemble,
    POP_Gun_Evolve_info,
    POP_Coupon,
    POP_review,
    POP_AttendanceContinue,
    POP_ConditionStore,
    POP_WeaponSelect,
    POP_SkinDetailView,
    POP_CharacterChange,
    POP_RewardStep,
    None,

    POP_PackageItemBuy = 62,
    POP_ModeOpen,
    _POP_DailyStamina_PvP,
    POP_CartridgeChange,
    PopClan_PopupReward,
    PopClan_PopupAttend,
    PopClan_Chatting,
    PopClan_Noticeboard,
    PopClan_ClanSetting,
    PopClan_MemberInfo,
    PopClan_MemberManagement,
    _PopClan_PopupInvite,
    PopClan_PopupMenuJoin,
    PopClan_PopupNotice,
    PopClan_Change_Mark,
    PopClan_PopupClanName,
    PopClan_PopupBreakup,
    POP_PushAlarm,
    PopClan_AlphaStop,
    PopClan_PopupMainNotice,
    PopClan_RankInfo,
    PopClan_Market,
    PopClan_RankingRewardInfo,
    POP_Buy_Count,
    POP_SkillSetting,
    POP_RankUP,
    POP_SendTroopsMain,
    POP_SelectWeapon,
    POP_SelectCharacter,
    POP_RewardSendTroop,
    POP_RankEXP,
    POP_RankTier,
    POP_EventMission,
    POP_NicknameChange,
    POP_GunRecord,
    POP_Ranking,
    POP_RankingRewardInfo,
    PopClan_Donation,
    PopClan_TierRewardInfo,
    POP_SendMail,
    POP_GetItemList,

    Count
}
