/// <summary>
/// Request outcome codes: NR_Success is 0 and NR_Error is 1.
/// </summary>
public enum eReturnCode
{
	NR_Success,
	NR_Error,
}
