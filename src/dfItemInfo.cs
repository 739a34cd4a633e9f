/// <summary>
/// Item table row keyed by itemcode; SFManager and Util test itemtype "A" and usetype "T" or "P".
/// </summary>
public class dfItemInfo : dfFactoryItemBase
{
	public string itemcode;
	public string itemname;
	public string itemtype;
	public string usetype;
	public bool isLock;
	public int buy_limit;
}
