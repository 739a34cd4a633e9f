/// <summary>
/// Lobby-server protocol ids and the client request packets for party and clan actions. The enum
/// numbers its members by position from 40000, so NG_PARTY_INVITE_REQ is 40015 and
/// NG_CLAN_ONLINE_LIST_ACK is 40037. Each class ending in _CPKT derives from NSNEW. Its constructor
/// stamps the protocol field with its own id cast to ushort and copies any caller arguments into
/// fixed-width fields. The classes for acknowledgements and notices are declared with no members.
/// </summary>
enum NGUSER_LOBBYSERVER_PROTOCOL
{
	NG_LOBBY_PROTOCOL_BEGIN			= 40000,
	/// <summary>
	/// Only this member is set explicitly, and each one after it is one more than the previous.
	/// Inserting, removing or reordering a member therefore shifts every later id, and the
	/// numbering must stay in step with the server's.
	/// </summary>
	NG_SEARCHGAME_REQ				= NG_LOBBY_PROTOCOL_BEGIN,
	_NG_SEARCHGAME_ACK,
	NG_CONNECT_REQ,
	NG_CONNECT_ACK,
	NG_SEARCHGAME_PVP_REQ,
	NG_SEARCHGAME_PVP_ACK,
	NG_ITEM_GET_ANNOUNCEMENT_REQ,
	NG_ITEM_GET_ANNOUNCEMENT_ACK,
	NG_ANNOUNCEMENT_NOTICE,
	NG_SEARCHGAME_CANCEL_REQ,
	NG_FRIEND_LIST_REQ,
	NG_FRIEND_ONLINE_ACK,
	NG_FRIEND_OFFONLINE_ACK,
	NG_FRIEND_ADD_REQ,
	NG_FRIEND_DEL_REQ,
	NG_PARTY_INVITE_REQ,
	NG_PARTY_INVITE_ACK,
	NG_PARTY_RESPONSE_REQ,
	NG_PARTY_RESPONSE_ACK,
	NG_PARTY_ENTER_SUCCESS_ACK,
	NG_PARTY_RESPONSE_FAIL_ACK,
	NG_PARTY_MEMBER_LIST_NOTICE,
	NG_PARTY_LEAVE_REQ,
	NG_PARTY_LEAVE_NOTICE,
	NG_PARTY_READY_BATTLE_REQ,
	NG_PARTY_READY_BATTLE_NOTICE,
	NG_PARTY_START_BATTLE_REQ,
	NG_PARTY_START_BATTLE_ACK,
	NG_PARTY_START_BATTLE_NOTICE,
	NG_PARTY_EQUIP_CHANGE_REQ,
	NG_PARTY_EQUIP_CHANGE_NOTICE,
	NG_PARTY_MAP_CHANGE_REQ,
	NG_PARTY_MAP_CHANGE_NOTICE,
	NG_PARTY_HOST_NOTICE,
	NG_PARTY_AGAIN_REQ,
	NG_CLAN_UPDATE_REQ,
	NG_CLAN_UPDATE_NOTICE,
	NG_CLAN_ONLINE_LIST_ACK,
}

#region NG_PARTY_INVITE
public class NG_PARTY_INVITE_REQ_CPKT : NSNEW
{
	ushort protocol;
	ulong invite_usn;
	byte is_matching;

	public NG_PARTY_INVITE_REQ_CPKT(ulong _invite_usn, byte _matching)
	{
		// 40015 fits ushort (0 to 65535), and every id in this enum stays below 40038, so the cast
		// never wraps.
		protocol	= (ushort)NGUSER_LOBBYSERVER_PROTOCOL.NG_PARTY_INVITE_REQ;
		invite_usn	= _invite_usn;
		is_matching	= _matching;
	}
}
#endregion


#region NG_PARTY_INVITE
public class NG_PARTY_INVITE_ACK_CPKT : BASEDEFINE
{
}
#endregion

#region NG_PARTY_RESPONSE_REQ
public class NG_PARTY_RESPONSE_REQ_CPKT : NSNEW
{
	ushort protocol;
	ulong inviter_usn;
	byte accept;

	/// <summary>
	/// _accept is stored as given in a byte, and nothing here limits it to 0 or 1.
	/// </summary>
	public NG_PARTY_RESPONSE_REQ_CPKT(ulong _inviter_usn, byte _accept)
	{
		protocol	= (ushort)NGUSER_LOBBYSERVER_PROTOCOL.NG_PARTY_RESPONSE_REQ;
		inviter_usn	= _inviter_usn;
		accept		= _accept;
	}
}
#endregion

#region NG_PARTY_RESPONSE_ACK
public class NG_PARTY_RESPONSE_ACK : BASEDEFINE
{
}
#endregion

#region NG_PARTY_ENTER_SUCCESS_ACK
public class NG_PARTY_ENTER_SUCCESS_ACK : BASEDEFINE
{
}
#endregion

#region NG_PARTY_RESPONSE_FAIL_ACK
public class NG_PARTY_RESPONSE_FAIL_ACK : BASEDEFINE
{
}
#endregion

#region NG_PARTY_MEMBER_LIST_NOTICE
public class NG_PARTY_MEMBER_LIST_NOTICE : BASEDEFINE
{
}
#endregion

#region NG_PARTY_LEAVE_REQ
public class NG_PARTY_LEAVE_REQ_CPKT : NSNEW
{
	ushort protocol;

	public NG_PARTY_LEAVE_REQ_CPKT()
	{
		// The protocol id is the only field this request sets.
		protocol = (ushort)NGUSER_LOBBYSERVER_PROTOCOL.NG_PARTY_LEAVE_REQ;
	}
}
#endregion

#region NG_PARTY_LEAVE_ACK
public class NG_PARTY_LEAVE_ACK : BASEDEFINE
{
}
#endregion

#region NG_PARTY_LEAVE_NOTICE
public class NG_PARTY_LEAVE_NOTICE : BASEDEFINE
{
}
#endregion

#region NG_PARTY_READY_BATTLE_REQ
public class NG_PARTY_READY_BATTLE_REQ_CPKT : NSNEW
{
	ushort protocol;
	byte beReady;

	public NG_PARTY_READY_BATTLE_REQ_CPKT(int _beReady)
	{
		protocol = (ushort)NGUSER_LOBBYSERVER_PROTOCOL.NG_PARTY_READY_BATTLE_REQ;
		// The int is narrowed without a check and only its low 8 bits survive: 1 stays 1, 256
		// becomes 0 and -1 becomes 255.
		beReady = (byte)_beReady;
	}
}
#endregion

#region NG_PARTY_READY_BATTLE_ACK
public class NG_PARTY_READY_BATTLE_ACK : BASEDEFINE
{
}
#endregion

#region NG_PARTY_READY_BATTLE_NOTICE
public class NG_PARTY_READY_BATTLE_NOTICE : BASEDEFINE
{
}
#endregion

#region NG_PARTY_START_BATTLE_REQ
public class NG_PARTY_START_BATTLE_REQ_CPKT : NSNEW
{
	ushort protocol;

	public NG_PARTY_START_BATTLE_REQ_CPKT()
	{
		protocol = (ushort)NGUSER_LOBBYSERVER_PROTOCOL.NG_PARTY_START_BATTLE_REQ;
	}
}
#endregion

#region NG_PARTY_START_BATTLE_ACK
public class NG_PARTY_START_BATTLE_ACK
{
}
#endregion

#region NG_PARTY_START_BATTLE_NOTICE
public class NG_PARTY_START_BATTLE_NOTICE : BASEDEFINE
{
}
#endregion

#region NG_PARTY_EQUIP_CHANGE_REQ
public class NG_PARTY_EQUIP_CHANGE_REQ_CPKT : NSNEW
{
	ushort protocol;
	byte preset_index;

	public NG_PARTY_EQUIP_CHANGE_REQ_CPKT(int _preset_index)
	{
		protocol = (ushort)NGUSER_LOBBYSERVER_PROTOCOL.NG_PARTY_EQUIP_CHANGE_REQ;		
		// Same unchecked narrowing as beReady, so a preset index of 300 would be stored as 44.
		preset_index = (byte)_preset_index;
	}
}
#endregion

#region NG_PARTY_EQUIP_CHANGE_ACK
public class NG_PARTY_EQUIP_CHANGE_ACK : BASEDEFINE
{
}
#endregion

#region NG_PARTY_EQUIP_CHANGE_NOTICE
public class NG_PARTY_EQUIP_CHANGE_NOTICE : BASEDEFINE
{
}
#endregion

#region NG_PARTY_MAP_CHANGE_REQ
public class NG_PARTY_MAP_CHANGE_REQ_CPKT : NSNEW
{
	/// <summary>
	/// Unlike the earlier request packets, these fields are public, so callers can read or
	/// overwrite them after construction.
	/// </summary>
	public ushort protocol;
	public byte play_mode;

	public NG_PARTY_MAP_CHANGE_REQ_CPKT(int _play_mode)
	{
		protocol = (ushort)NGUSER_LOBBYSERVER_PROTOCOL.NG_PARTY_MAP_CHANGE_REQ;
		// play_mode is narrowed to a byte the same way, keeping only values 0 to 255 intact.
		play_mode = (byte)_play_mode;
	}
}
#endregion

#region NG_PARTY_MAP_CHANGE_ACK
public class NG_PARTY_MAP_CHANGE_ACK : BASEDEFINE
{
}
#endregion

#region NG_PARTY_MAP_CHANGE_NOTICE
public class NG_PARTY_MAP_CHANGE_NOTICE : BASEDEFINE
{
}
#endregion

#region NG_PARTY_HOST_NOTICE
public class NG_PARTY_HOST_NOTICE : BASEDEFINE
{
}
#endregion


#region NG_PARTY_AGAIN_REQ
public class NG_PARTY_AGAIN_REQ_CPKT : NSNEW
{
	public ushort protocol;
	/// <summary>
	/// beAgain keeps full uint width, unlike the byte flags of the other party requests.
	/// </summary>
	public uint beAgain;

	public NG_PARTY_AGAIN_REQ_CPKT(uint _beAgain)
	{
		protocol = (ushort)NGUSER_LOBBYSERVER_PROTOCOL.NG_PARTY_AGAIN_REQ;
		beAgain = _beAgain;
	}
}
#endregion

#region NG_PARTY_AGAIN_ACK
public class NG_PARTY_AGAIN_ACK : BASEDEFINE
{
}
#endregion

#region NG_PARTY_AGAIN_NOTICE
public class NG_PARTY_AGAIN_NOTICE : BASEDEFINE
{
}
#endregion

#region NG_CLAN_UPDATE_REQ
public class NG_CLAN_UPDATE_REQ_CPKT : NSNEW
{
	public ushort protocol;
	public ushort update_type;
	public NG_CLAN_UPDATE_REQ_CPKT(ushort type)
	{
		protocol = (ushort)NGUSER_LOBBYSERVER_PROTOCOL.NG_CLAN_UPDATE_REQ;
		// update_type is passed through unchanged, and this class puts no limit on its value.
		update_type = type;
	}
}
#endregion

#region NG_CLAN_UPDATE_ACK
public class NG_CLAN_UPDATE_ACK : BASEDEFINE
{
}
#endregion

#region NG_CLAN_UPDATE_NOTICE
public class NG_CLAN_UPDATE_NOTICE : BASEDEFINE
{
}
#endregion

#region NG_CLAN_ONLINE_LIST_ACK
public class NG_CLAN_ONLINE_LIST_ACK : BASEDEFINE
{
}
#endregion
