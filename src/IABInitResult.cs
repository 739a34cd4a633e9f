/// <summary>
/// Billing setup outcome: a success flag, a numeric code and a message.
/// </summary>
public class IABInitResult
{
	public bool bSuccess;
	public int nGoogle_Code;
	public string strMsg;
}
