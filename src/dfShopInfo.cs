// A row of the shop's list: the shop item id.
public class dfShopInfo
{
	public int id;
}
