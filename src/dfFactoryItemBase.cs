/// <summary>
/// Base of every table row; iFactoryIndex is the key that GetFactoryItem matches.
/// </summary>
public class dfFactoryItemBase
{
	public int iFactoryIndex;
}
