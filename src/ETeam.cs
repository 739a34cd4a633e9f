/// <summary>
/// Teams Red (0), Blue (1) and Monster (2); Count is 3.
/// </summary>
public enum ETeam {
	Red = 0,
	Blue,
	Monster,
	Count
}
