/// <summary>
/// A single popup, Msg; Count is 1 and None comes after it at 2.
/// </summary>
public enum ETempPopUpMenu
{
       Msg,
       Count,
       None
}
