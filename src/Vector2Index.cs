/// <summary>
/// Component indexes of a two-value vector: x is 0 and y is 1.
/// </summary>
public enum Vector2Index
{
	x = 0,
	y = 1,
}
