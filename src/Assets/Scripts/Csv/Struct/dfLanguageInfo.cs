/*
 * Language table row; Util.GetStringLanguageTable finds its text by iFactoryIndex.
 */
namespace Assets.Scripts.Csv.Struct
{
	public class dfLanguageInfo : dfFactoryItemBase
	{
		public string text;
	}
}
