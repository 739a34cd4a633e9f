/// <summary>
/// Mode table row; loadingTipDescIndex is read from a '|' separated column.
/// </summary>
public class dfModeInfo : dfFactoryItemBase
{
	public eModeType modeType;
	public int[] loadingTipDescIndex;
}
