enum NGUSER_CHATSERVER_PROTOCOL
{
	NG_CHAT_PROTOCOL_BEGIN	=2000,

	//2000 ~ 2002 채팅 초기 접속 패킷 ----------------------------------------------------------------
	NG_CHAT_ENTER_REQ = NG_CHAT_PROTOCOL_BEGIN,	// NG_CHAT_ENTER_REQ (2000)
	/// <summary>
	/// Implicit values run 2001 to 2008; the numbers in the trailing comments stay right only while
	/// this order is kept.
	/// </summary>
	NG_CHAT_ENTER_ACK,				// NG_CHAT_ENTER_ACK (2001)
	NG_CHAT_NEXT_SERVER_ACK,		// 다음 서버에 접속(게임서버->채팅서버) NG_CHAT_NEXT_SERVER_ACK (2002)
	//-----------------------------------------------------------------------------------------------

	//2003 ~ 2004 로비 채팅 패킷 ---------------------------------------------------------------------
	NG_CHAT_MSG_REQ,				// NG_CHAT_MSG_REQ (2003)
	NG_CHAT_MSG_ACK,				// NG_CHAT_MSG_ACK (2004)
	//-----------------------------------------------------------------------------------------------

	//2005 ~ 2007 귓속말 패킷 ------------------------------------------------------------------------
	NG_CHAT_WHISPER_REQ,			// NG_CHAT_WHISPER_REQ (2005)
	NG_CHAT_WHISPER_ACK,			// NG_CHAT_WHISPER_ACK (2006)
	NG_CHAT_WHISPER_SUCCESS_ACK,	// NG_CHAT_WHISPER_SUCCESS_ACK (2007)
	//-----------------------------------------------------------------------------------------------

	NG_CHAT_HEARTBEAT_REQ,			// NG_CHAT_HEARTBEAT_REQ (2008)

	/// <summary>
	/// END is 2009, one past the last code, and serves as an upper bound.
	/// </summary>
	NG_CHAT_PROTOCOL_END	// 끝
};
