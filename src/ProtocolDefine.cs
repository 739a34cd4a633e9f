/// <summary>
/// Result codes and message id tables for the network layer: party, search and room outcomes, room
/// states, peer-to-peer and UDP message ids, and heartbeat ids. The id ranges stay apart: PTP_ID
/// uses 0 to 28 and 10000 to 10007, UDP_ID uses 1000 to 1006, and the heartbeats use 60000 and
/// 60001. None of these overlap the lobby ids from 40000 upward. Most enums here start at 0, but
/// NetStatus starts at 1, so default(NetStatus) is 0 and matches no name.
/// </summary>
public enum NetStatus
{
	NotReachable	= 1,
	ReachableWiFi	= 2,
	ReachableLocal	= 3,
}

public enum PARTY_BATTLE_START_RESULT
{
	PBSR_SUCCESS		= 0,
	PBSR_NOT_HOST		= 1,
	PBSR_NOT_ALL_READY	= 2,
	PBSR_INVALID_MAP	= 3,
	PBSR_INVALID_PARTY	= 4,
}

public enum PARTY_INVITE_RESULT
{
	PIR_SUCCESS						= 0,
	PIR_REFUSE						= 1,
	PIR_NO_FRIEND					= 2,
	PIR_OFFLINE						= 3,
	PIR_PARTY_USER					= 4,
	PIR_FULL						= 5,
	PIR_INVALID_USER				= 6,
	PIR_SERVER						= 7,
	PIR_INVALID_PARTY				= 8,
	PIR_UNABLE						= 11,
	PIR_UNABLE_AFK					= 12,
	PIR_UNABLE_NOT_QUALIFICATION	= 13,
	PIR_UNABLE_READY_TO_PLAY		= 14,
	PIR_UNABLE_LOGIN				= 15,
}

/// <summary>
/// Backed by ushort, so each id fits two bytes. Values 0 to 28 form one block and
/// NEW_BROADCAST_PROCESS_BEGIN opens a second at 10000, so a test such as id &gt;
/// NEW_BROADCAST_PROCESS_BEGIN selects only the DEMMODE messages.
/// </summary>
public enum PTP_ID : ushort
{
	ENTER_BATTLE					= 0,
	BATTLE_USERLIST					= 1,
	BATTLE_USERINFO					= 2,
	USER_CONNECT					= 3,
	USER_SEATINDEX					= 4,
	PLAYER_SPAWN					= 5,
	PLAYER_POSSESSACTOR				= 6,
	PLAYER_FIREINFO					= 7,
	PLAYER_THROWINFO				= 8,
	ACTOR_SPAWN						= 9,
	ACTOR_P2P						= 10,
	ACTOR_MOVETO					= 11,
	ACTOR_ACTION					= 12,
	ACTOR_DAMAGE					= 13,
	ACTOR_MOVESTATE					= 14,
	ACTOR_SPAWNPROJECTILE			= 15,
	ACTOR_EVENT						= 16,
	ACTOR_DESTORY					= 17,
	ACTOR_MESSAGE					= 18,
	PROJECTILE_EXPLODE				= 19,
	MONSTER_SKILL					= 20,
	TRIGGERCONDITION				= 21,
	INTERACTIVEOBJECT_FIRSTSPAWN	= 22,
	IN_GAMENETWORK_LATENCY			= 23,
	INVERSE_DIR						= 24,
	SET_PLAYER_START_INFO			= 25,
	RESURRECT_POSITION_PVP			= 26,
	ASSIST_PVP						= 27,
	IMMEDIATE_RESURRECT_PVP			= 28,

	NEW_BROADCAST_PROCESS_BEGIN		= 10000,
	DEMMODE_GAME_START				= 10001,
	DEMMODE_GAME_END				= 10002,
	DEMMODE_ROUND_INIT				= 10003,
	DEMMODE_ROUND_START				= 10004,
	DEMMODE_ROUND_END				= 10005,
	DEMMODE_BOMB_INTERACTION_REQ	= 10006,
	DEMMODE_BOMB_INTERACTION_ACK	= 10007,
}

public enum SEARCHGAME_RESULT
{
	SR_SUCCESS				= 0,
	SR_REGISTER_MATCHING	= 1,
	SR_FAIL					= 2,
	SR_NOT_HOST				= 3,
	SR_INVALID_MEMBER		= 4,
	SR_INVALID_PARAMETER	= 5,
	SR_CONDITION			= 6,
	SR_STAMINA				= 7,
	SR_LEVEL				= 8,
	SR_RANK					= 9,
	SR_TIME					= 10,
	SR_INVALID_LOBBYMANAGER	= 11,
	SR_INVALID_USER			= 12,
	SR_NOT_FOUND_GAMESVR	= 13,
}

/// <summary>
/// Shares SR_SUCCESS through SR_NOT_HOST (0 to 3) with SEARCHGAME_RESULT. Value 4 is SR_MEMBER_LESS
/// here but SR_INVALID_MEMBER there, so casts between the two keep their names only up to 3.
/// </summary>
public enum SEARCHROOM_RESULT
{
	SR_SUCCESS				= 0,
	SR_REGISTER_MATCHING	= 1,
	SR_FAIL					= 2,
	SR_NOT_HOST				= 3,
	SR_MEMBER_LESS			= 4,
}

public enum STATE_GAMEROOM
{
	STATE_GAMEROOM_SLEEP	= 0,
	STATE_GAMEROOM_BOOTING	= 1,
	STATE_GAMEROOM_RUNING	= 2,
}

public enum SYSTEM
{
	NG_HEARTBEAT_REQ	= 60000,
	NG_HEARTBEAT_ACK	= 60001,
}

/// <summary>
/// Same numbers as SYSTEM but with no access modifier, so it is internal. A cast between the two
/// keeps the matching name.
/// </summary>
enum SYSTEM_PROTOCOLLIST
{
	NG_HEARTBEAT_REQ	= 60000,
	NG_HEARTBEAT_ACK	= 60001,
}

public enum UDP_ID
{
	NG_UDPENTER_REQ				= 1000,
	NG_UDPENTER_ACK				= 1001,
	NG_UDPBROADCAST_REQ			= 1002,
	NG_UDPBROADCAST_NOTICE		= 1003,
	NG_UDPUNICAST_REQ			= 1004,
	NG_UDPUNICAST_NOTICE		= 1005,
	NG_UDPHOLEPUNCHING_UNOTICE	= 1006,
}
