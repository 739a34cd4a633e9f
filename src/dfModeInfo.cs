public class dfModeInfo : dfFactoryItemBase
{
	public int[] loadingTipDescIndex;
}
