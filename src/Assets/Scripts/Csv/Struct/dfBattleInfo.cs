/*
 * Battle table row; GameFactory fills loadingImageName from a '|' separated column.
 */
namespace Assets.Scripts.Csv.Struct
{
	public class dfBattleInfo : dfFactoryItemBase
	{
		public string[] loadingImageName;
	}
}
