/// <summary>
/// 엔트러 채널 결과
/// </summary>
public enum ENTER_RESULT
{
    ER_SUCCESS = 0,            // 성공
    ER_FAIL,                // 실패
    ER_ACCOUNT,                // 계정 오류
    ER_INVALID_ROOM,        // 방 입장 불가
    ER_CONDITION,            // 조건 문제
}
