/*
 * Shared types used across the game: two callback delegate shapes, two serializable structs and
 * many enums for UI, combat, scenes, achievements, login, markets, missions and server error
 * codes. Nothing here runs. Other code compares, casts or stores these values, so each member's
 * number is part of its meaning. Many enums end with a Count, Max or End member one past their
 * highest ordinary value, which makes it usable as an array length. A few enums give one number
 * two names. The exceptions are noted at each enum.
 */
using System;
using UnityEngine;

/// <summary>
/// Any method returning void and taking one GameTrigger fits this shape. A multicast instance runs
/// each added method in the order it was added.
/// </summary>
public delegate void NotifyOnCondtion(GameTrigger triggerObject);

/// <summary>
/// Same pattern as NotifyOnCondtion, but the single argument is a GameActor, named instigator.
/// </summary>
public delegate void TriggerHandler(GameActor instigator);

public enum PopUpType
{
	Banner		= 0,
	GetItemList	= 1,
}

public enum PostEffectType
{
	FxPro			= 0,
	AmplifyColor	= 1,
	Both			= 2,
}

public enum ProjectileHitGroupType
{
	OnePoint		= 0,
	SpreadSideLine	= 1,
	SpreadFrontLine	= 2,
}

public enum RESPONSE_Tendency
{
	defence	= 0,
	normal	= 1,
	attack	= 2,
}

public enum RadiationHitGroupType
{
	OnePoint				= 0,
	FollowingTarget			= 1,
	SpreadSideLineOnce		= 2,
	SpreadSideLineRepeat	= 3,
	SpreadFrontLine			= 4,
}

/// <summary>
/// Count is 4, one past InGame, so an array of length (int)Scene.Count has exactly one slot per
/// scene.
/// </summary>
public enum Scene
{
	Begin		= 0,
	Tutorial	= 1,
	Lobby		= 2,
	InGame		= 3,
	Count		= 4,
}

public enum SkillStartInformation
{
	LaserScopeOn			= 0,
	LaserScopeOff			= 1,
	RangeAttackStart		= 2,
	RangeAttackEnd			= 3,
	Idle					= 4,
	IdleEnd					= 5,
	MoveTo					= 6,
	MoveToEnd				= 7,
	ScanEnemyPause			= 8,
	ScanEnemyResume			= 9,
	T_M1_MoveAttack			= 10,
	BodyCheck				= 11,
	BodyCheckEnd			= 12,
	GuardIdle				= 13,
	MoveToWithRangeStart	= 14,
	MoveToWithRangeEnd		= 15,
	T_M1_MoveAttackEnd		= 16,
	Arrive					= 17,
	ApproachAttackStart		= 18,
	GeneralSkillStart		= 19,
}

public enum StateType
{
	Noraml	= 0,
	Hover	= 1,
	Pressed	= 2,
	Dis		= 3,
}

/// <summary>
/// Serializable lets Unity show and save these public floats when the struct is a field of a
/// serialized object. Being a struct, it is copied on assignment, so changing a copy leaves the
/// original untouched.
/// </summary>
[Serializable]
public struct TotalPointRate
{
	public float fDamageRate;
	public float fFireRatingRate;
	public float fCriticalDamageRate;
	public float fCriticalRatioRate;
	public float fPiercingRate;
	public float fFinalDamageRate;
	public float fAttrDamataRate;
	public float fCartridgeRate;
	public float fHealthRate;
	public float fDefenceRate;
	public float fFinalDamageDefenceRate;
	public float fSpeedRate;
	public float fCriResistRate;
	public float fSkillCoolRate;
	public float fAttrResistRate;
}

/// <summary>
/// Max is 20, the number of entries before it, so (int)Max can size a per-achievement table indexed
/// 0 to 19.
/// </summary>
public enum Type_Google_Achievement
{
	StoryModeClearCount_30	= 0,
	StoryModeClearCount_50	= 1,
	StoryModeClearCount_100	= 2,
	ClearAct_1_8			= 3,
	ClearAct_2_8			= 4,
	ClearAct_3_8			= 5,
	ClearAct_4_8			= 6,
	ClearAct_5_8			= 7,
	CharacterLevel_10		= 8,
	CharacterLevel_20		= 9,
	CharacterLevel_30		= 10,
	WinPVP_10				= 11,
	WinPVP_20				= 12,
	WinPVP_30				= 13,
	CollectGunCount_10		= 14,
	CollectGunCount_20		= 15,
	CollectGunCount_30		= 16,
	MercenaryLevel_10		= 17,
	MercenaryLevel_20		= 18,
	MercenaryLevel_30		= 19,
	Max						= 20,
}

public enum Type_Google_LeaderBoard
{
	PlayCountStoryMode	= 0,
	WinCountPVP			= 1,
	PlayCountCOOP		= 2,
	Max					= 3,
}

public enum Type_Update_Google_Achievement
{
	Progress	= 0,
	NoProgress	= 1,
}

/// <summary>
/// Serializable, so Unity can keep the sprite name and tint set in the inspector alongside the
/// owning object.
/// </summary>
[Serializable]
public struct UI_MoneyForm
{
	public string strImageName;
	public Color color;
}

public enum UniWebViewOrientation
{
	Portrait	= 0,
	LandScape	= 1,
}

public enum VibrationType
{
	AssultGun	= 0,
	HeavyGun	= 1,
	SnipeGun	= 2,
	Rocket		= 3,
	Explosion	= 4,
	WalkShake	= 5,
	End			= 6,
}

public enum WeaponCountType
{
	Gacha		= 0,
	Mail		= 1,
	GameResult	= 2,
}

public enum WeaponEnumType
{
	AR		= 0,
	AS		= 1,
	AK		= 2,
	AM		= 3,
	AG		= 4,
	ALL		= 5,
	NONE	= 6,
}

public enum XML_TYPE
{
	Normal		= 0,
	Mission		= 1,
	ItemList	= 2,
}

public enum eAccrueType
{
	AllAccrue	= 0,
	LevelAccrue	= 1,
	NoneAccrue	= 2,
}

public enum eCamProfileType
{
	Default				= 0,
	ThirdFloatingAim	= 1,
	Spectating			= 2,
	Count				= 3,
}

public enum eEQParam
{
	None	= 0,
	Play	= 1,
	Clear	= 2,
	Level	= 3,
	LevelUp	= 4,
	Upgrade	= 5,
	Equip	= 6,
	UseItem	= 7,
	Victory	= 8,
	Count	= 9,
}

/// <summary>
/// Backed by short, so every value must fit -32768 to 32767. A runtime int of 40000 cast to short
/// wraps to -25536 instead of failing. Casting an unlisted number such as -3 still succeeds, and
/// ToString then returns the digits.
/// </summary>
public enum eErrorCode : short
{
	SUCCESS									= 1,
	ERR_1ST_USEITEM							= -31,
	ERR_2nd_USEITEM							= -32,
	ERR_3rd_USEITEM							= -33,
	ERR_BAN_NICKNAME						= -35,
	ERR_LACK_GOLD							= -55,
	ERR_LACK_JEWELRY						= -54,
	ERR_LACK_CASH							= -53,
	ERR_OVER_SAIL_COUNT						= -57,
	ERR_OVER_SAIL_DATE						= -59,
	ERR_OVERLAP_AI_NICKNAME					= -60,
	ERR_OVERLAP_USER_NICKNAME				= -61,
	ERR_CLEARPOINT							= -65,
	ERR_LACK_GOLD_USEBUFF					= -66,
	ERR_LACK_DAY_GAME_COUNT					= -67,
	ERR_LACK_STAMINA						= -77,
	ERR_INVALID_PLAYID						= -88,
	ERR_NO_DATA								= -98,
	ERR_INTERNAL_MYSQL						= -99,
	ERR_UNKNOWN								= -100,
	ERR_UNKNOWN_DATA						= -101,
	ERR_WEBSERVER							= -110,
	ERR_CLIENT_TIME_OUT						= -200,
	ERR_JSON_READ_ERROR						= -201,
	ERR_OVER_MAX_REQUEST_COUNT				= -202,
	ERR_CANT_USE_NETWORK					= -203,
	ERR_WWW									= -204,
	ERR_NULL_RESPONSE_DATA					= -205,
	ERR_UNKNOWN_COUPON						= -240,
	ERR_USED_COUPON							= -241,
	ERR_NOT_RETAIN_FRIEND					= -311,
	ERR_NOT_SEND_MEDAL						= -312,
	ERR_OVER_REQUEST_FRIEND					= -313,
	ERR_EXIST_ACCEPT_FRIEND					= -314,
	ERR_EXIST_FRIEND_LIST					= -315,
	ERR_EXIST_REQUEST_FRIEND				= -316,
	ERR_OVER_MY_REQUEST_FRIEND				= -317,
	ERR_OVER_USER_FRIEND_LIST				= -318,
	ERR_OVER_MY_FRIEND_LIST					= -319,
	ERR_EMPTY_MY_FRIEND_LIST				= -320,
	ERR_NOT_RECIVE_FRIEND_REQUEST			= -321,
	ERR_NODATA_DISASSEMBLEINFO				= 322,
	ERR_NOTSEND_GIVE_FRIEND_HONER			= -323,
	ERR_OVER_DELETE_FRIEND					= -324,
	ERR_CLEAR_USER_TOKEN					= -2,
	ERR_INVALID_USER_TOKEN					= -602,
	ERR_ALREADY_USN_CONNECT_SAME_PLATFORM	= -401,
	ERR_VERIFY_FAILED_GOOGLE_RECIPT			= -501,
	ERR_DUPLICATE_GOOGLE_RECIPT				= -502,
	ERR_433COUPON_ERR						= -503,
	/// <summary>
	/// Shares -35 with ERR_BAN_NICKNAME, so the two compare equal and a -35 cannot be told apart
	/// through this enum alone.
	/// </summary>
	ERR_CLAN_BAN_CLANNAME					= -35,
	ERR_CLAN_ALREADY_JOIN_REQ				= -701,
	ERR_CLAN_NO_JOIN_REQ					= -702,
	ERR_CLAN_DUPLICATE_CLANID				= -703,
	ERR_CLAN_DUPLICATE_CLANNAME				= -705,
	ERR_CLAN_NOT_FOUND						= -706,
	ERR_CLAN_ARG_ERROR						= -707,
	ERR_CLAN_MASTER_USN_ERROR				= -708,
	ERR_CLAN_BREAKOUT_MEMBER_EXIST			= -709,
	ERR_CLAN_BREAKOUT_NOT_MASTER			= -710,
	ERR_CLAN_OVER_JOIN_COUNT				= -711,
	ERR_CLAN_NOT_MASTER_OR_ADMIN			= -712,
	ERR_CLAN_MASTER_LEAVE_ERROR				= -713,
	ERR_CLAN_NOT_MEMBER						= -714,
	ERR_CLAN_NOT_JOIN						= -715,
	ERR_CLAN_MYCLAN_EXIST					= -716,
	ERR_CLAN_NOT_CREATE_GOLD				= -717,
	ERR_CLAN_NOT_CREATE_LEVEL				= -718,
	ERR_CLAN_OVER_JOINREQ_USER				= -719,
	ERR_CLAN_NOT_FOUND_USER					= -720,
	ERR_CLAN_OVER_MEMBER_NOT_JOIN			= -721,
	ERR_CLAN_OVER_MEMBER_COUNT				= -722,
	ERR_CLAN_NOT_JOIN_LEVEL					= -723,
	ERR_CLAN_OVER_DAILY_AID					= -724,
	ERR_CLAN_OVER_AID_REWARD				= -725,
	ERR_CLAN_LACK_AIDPOINT					= -726,
	ERR_CLAN_OVER_SHOP_REFRESH_COUNT		= -727,
	ERR_CLAN_LACK_CLANCOIN					= -728,
	ERR_CLAN_OVER_SHOP_BUY_COUNT			= -729,
	ERR_DISPATCH_USING_CHARACTER			= -802,
	ERR_DISPATCH_USING_WEAPON				= -803,
	ERR_EMPTY_EVENT_MISSION					= -901,
}

/// <summary>
/// Numbered independently of eErrorCode, and only Success (1) lines up. CantUseNetwork is 101 here
/// while ERR_CANT_USE_NETWORK is -203 there, so a direct cast between the enums gives unrelated or
/// unnamed values.
/// </summary>
public enum eErrorCode_WebProcessor
{
	UnknownError		= 0,
	Success				= 1,
	CantUseNetwork		= 101,
	OverMaxRequestCount	= 102,
	ClientTimeOut		= 103,
}

public enum eEventMissionID
{
	None		= 0,
	Soldier		= 1,
	F_LevelUp	= 2,
	T_LevelUp	= 3,
	F_Chapter	= 4,
	T_Chapter	= 5,
	Month		= 6,
}

public enum eEventQuest
{
	name	= 1,
	count	= 2,
}

public enum eFriendHireState
{
	Normal	= 0,
	Hire	= 1,
	Timer	= 2,
	None	= 3,
}

public enum eGameMode
{
	None								= 0,
	Training_Mode						= 1,
	Rank_Team_DeathMatch_Mode			= 2,
	Normal_Individual_DeathMatch_Mode	= 3,
	Normal_Team_DeathMatch_Mode			= 4,
	Normal_Team_Demolition_Mode			= 5,
	Normal_Team_Sniper_Mode				= 6,
	Normal_Individual_AI_Mode			= 7,
	AI_Individual_DeathMatch_Mode		= 8,
	AI_Team_DeathMatch_Mode				= 9,
	Count								= 10,
}

public enum eGraphicQuality
{
	Low			= 0,
	NormalLow	= 1,
	Nomal		= 2,
	NormalHigh	= 3,
	High		= 4,
}

public enum eIAP_Currency
{
	USD	= 1,
	KRW	= 2,
	JPY	= 3,
}

/// <summary>
/// Starts at 1, so Count (16) is one past TH (15). An array indexed directly by the value needs 16
/// slots and leaves index 0 unused, and default(eLanguage) is 0, which has no name.
/// </summary>
public enum eLanguage
{
	COMMON	= 1,
	KO		= 2,
	EN		= 3,
	VI		= 4,
	ID		= 5,
	ZH_CN	= 6,
	ZH_TW	= 7,
	JA		= 8,
	FR		= 9,
	DE		= 10,
	IT		= 11,
	PT		= 12,
	TR		= 13,
	ES		= 14,
	TH		= 15,
	Count	= 16,
}

/// <summary>
/// Ids begin at 10001 and Max is one past the last, so Max minus Dispatch_1 gives 3 slots.
/// </summary>
public enum eLocalPushIDs
{
	Dispatch_1	= 10001,
	Dispatch_2	= 10002,
	Dispatch_3	= 10003,
	Max			= 10004,
}

public enum eLoginButtonType
{
	noButton	= 0,
	useKakao	= 1,
	usePlatform	= 2,
}

/// <summary>
/// Values rise in declaration order from Start (0) to LoginComplete (32), with Error at -1 below
/// that range, so numeric comparisons separate the steps from the error state.
/// </summary>
public enum eLoginState
{
	Error						= -1,
	Start						= 0,
	LoginRequest				= 1,
	GetAndroidMetaData			= 2,
	InitializeIAB				= 3,
	GetGameServerIPInfo			= 4,
	GetUserInfo					= 5,
	GetCharacterInfo			= 6,
	GetWeaponInfo_newf			= 7,
	GetInvenInfo_newf			= 8,
	MakeEquipInfo_newf			= 9,
	GetEquipInfo				= 10,
	GetSkillEquipInfo			= 11,
	GetWeaponInfo				= 12,
	GetInvenInfo				= 13,
	GetPvPInfo					= 14,
	GetStarCountInfo			= 15,
	GetMissionInfo				= 16,
	GetEventMissionList			= 17,
	GetEventMissionInfo			= 18,
	GetGunRecordList			= 19,
	GetGunRecordMissionList		= 20,
	GetFriendInfo				= 21,
	GetMailInfo					= 22,
	GetAttendanceInfo			= 23,
	GetAttendanceContinueInfo	= 24,
	GetShopInfo					= 25,
	GetPopShopInfo				= 26,
	GetDailyBuyInfo				= 27,
	GetPlatformFriendInfo		= 28,
	GetActPlayInfo				= 29,
	GetClanInfo					= 30,
	GetDispatchInfo				= 31,
	LoginComplete				= 32,
}

/// <summary>
/// TYPE_COUNT (8) counts TYPE_DEVICE through TYPE_GAMECENTER. TYPE_LOGOUT is -1 and falls outside
/// any array sized by it.
/// </summary>
public enum eLoginType
{
	TYPE_LOGOUT		= -1,
	TYPE_DEVICE		= 0,
	TYPE_FACEBOOK	= 1,
	TYPE_KAKAO		= 2,
	TYPE_NAVER		= 3,
	TYPE_GOOGLE		= 4,
	TYPE_LINE		= 5,
	TYPE_GUEST		= 6,
	TYPE_GAMECENTER	= 7,
	TYPE_COUNT		= 8,
}

/// <summary>
/// Members are not in numeric order, and Kakao_Store and kakaoStore both equal 24. Parsing either
/// name gives the same value, while ToString of 24 returns only one of the two names.
/// </summary>
public enum eMarketCode
{
	None			= 0,
	AppleAppStore	= 11,
	GooglePlayStore	= 12,
	T_Store			= 13,
	Kakao_Store		= 24,
	Olleh_Store		= 14,
	OZ_Store		= 15,
	Samsung_Store	= 16,
	appfree			= 17,
	nStore			= 18,
	taobao			= 19,
	cnAppStore		= 20,
	twAppStore		= 21,
	twAndroidMarket	= 22,
	twKaiNtech		= 23,
	kakaoStore		= 24,
	others			= 99,
}

/// <summary>
/// Count is 4, yet Ad (5) and None (6) follow it, so a loop from 0 to Count never reaches Ad or
/// None.
/// </summary>
public enum eMarketEventStyle
{
	Limit		= 0,
	DisCount	= 1,
	Bonus		= 2,
	PctUp		= 3,
	Count		= 4,
	Ad			= 5,
	None		= 6,
}

/// <summary>
/// Unity stores enum fields by number, so renumbering this, eModeType or ePlayType changes what
/// already saved data means.
/// </summary>
[Serializable]
public enum eMatchType
{
	None		= 0,
	NormalMatch	= 1,
	RankMatch	= 2,
	AIMatch		= 3,
	Count		= 4,
}

/// <summary>
/// Layer values are separate bits (1, 4, 8, 16), so they can be OR-ed into a mask: NormalMission |
/// GunMission is 9. ALL is int.MaxValue, every bit but the sign, so mask &amp; layer is nonzero for
/// each layer when the mask is ALL. Without a Flags attribute, ToString of 9 prints the digits.
/// </summary>
public enum eMissionLayer
{
	NormalMission	= 1,
	EventMission	= 4,
	GunMission		= 8,
	OldEventMission	= 16,
	ALL				= int.MaxValue,
}

/// <summary>
/// ALL and Count are both 4, so they compare equal. An array of length Count holds Mission to
/// OldEventMission at indices 0 to 3, and None is 5.
/// </summary>
public enum eMissionManager
{
	Mission			= 0,
	EventMission	= 1,
	GunMission		= 2,
	OldEventMission	= 3,
	ALL				= 4,
	Count			= 4,
	None			= 5,
}

[Serializable]
public enum eModeType
{
	None		= 0,
	Training	= 1,
	DeathMatch	= 2,
	Demolition	= 3,
	Sniper		= 4,
	Count		= 5,
}

public enum eOS_Code
{
	iOS		= 1,
	Android	= 2,
	Tizen	= 3,
	Windows	= 4,
	others	= 99,
}

public enum ePatchState
{
	Error			= -1,
	Start			= 0,
	CheckVersion	= 1,
	ResearchItem	= 2,
	PatchComplete	= 3,
}

public enum ePlatform
{
	forKakao	= 1,
	withNaver	= 2,
	Facebook	= 4,
	OneAccount	= 5,
	GameCenter	= 6,
	GooglePlay	= 7,
	None		= 99,
}

[Serializable]
public enum ePlayType
{
	None		= 0,
	Individual	= 1,
	Team		= 2,
	Count		= 3,
}

public enum ePlayerStatus
{
	Mine		= 1,
	Opponent	= 2,
	AI			= 3,
}
