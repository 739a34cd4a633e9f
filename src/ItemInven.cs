/// <summary>
/// One owned item: its instance id and item code, added by buying or loading.
/// </summary>
public class ItemInven
{
	public long isn;
	public string itemCode;
}
