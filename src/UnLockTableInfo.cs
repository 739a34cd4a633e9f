public class UnLockTableInfo
{
	public string ContentID;
	public string Index;
}
