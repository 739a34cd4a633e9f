/// <summary>
/// Names one inventory clear option, the item inventory, as value zero.
/// </summary>
public enum InvenDataClearType
{
	Clear_ItemInven,
}
