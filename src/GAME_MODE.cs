public enum GAME_MODE
{
    GM_CO_OP = 1,			// CO-OP 게임
	GM_PVP_FREEFORALL,		// PVP FREE ALL (모든종류 몬스터 제거)
	GM_PVP_FREEFORALL_AI,	// PVP FREE ALL BOT (몬스터 추가)
	GM_PVP,					// PVP 5:5 (모든종류 몬스터 제거 - 5:5 평가전)
	GM_PVP_AI,				// PVP 5:5 BOT (몬스터 추가)
	GM_PVP_HIGH,

    GM_MAX					// 끝
}
