/// <summary>
/// Trace UI kinds HP, Warning, WeakPoint and Identifer; Count is 4.
/// </summary>
public enum ETraceUIType
{
	HP,
	Warning,
	WeakPoint,
	Identifer,
	Count
}
