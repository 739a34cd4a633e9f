// A row of Resources/Table/UnLockTableInfo.csv: the item ContentID is locked until the user's unlock index reaches Index.
public class UnLockTableInfo : dfFactoryItemBase
{
	public XML_TYPE type;
	public string ContentID;
	public string Index;
}
