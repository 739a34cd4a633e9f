// Unreliable
// 받는 쪽이 Reliable 하지 못하므로 데이타의 정합성이 많이 떨어진다 

enum NGUSER_GAMESERVER_UDP_PROTOCOL
{
	/// <summary>
	/// UDP codes start at 1000, above the TCP game server range; delivery is not guaranteed.
	/// </summary>
	NG_UDPENTER_REQ = 1000,// NG_UDPENTER_REQ (1000)
	NG_UDPENTER_ACK,		// NG_UDPENTER_ACK (1001)
	NG_UDPBROADCAST_REQ,	// NG_UDPBROADCAST_REQ (1002)
	NG_UDPBROADCAST_NOTICE,	// NG_UDPBROADCAST_NOTICE (1003)
	NG_UDPUNICAST_REQ,		// NG_UDPUNICAST_REQ (1004)
	NG_UDPUNICAST_NOTICE,	// NG_UDPUNICAST_NOTICE (1005)
	/// <summary>
	/// The last code is 1006.
	/// </summary>
	NG_UDPHOLEPUNCHING_UNOTICE	// NG_UDPHOLEPUNCHING_UNOTICE (1006)
}
