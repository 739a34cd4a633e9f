public class dfFactoryItemBase
{
}
