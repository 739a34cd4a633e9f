/// <summary>
/// Equipped isns per slot; Util.IsEquip checks a and b, and SFManager.SaveEquipInfo sends all
/// three.
/// </summary>
public class EquipData
{
	public string a_itemcode;
	public long a_isn;
	public string b_itemcode;
	public long b_isn;
	public long c_isn;
}
