public class dfShopInfo
{
}
