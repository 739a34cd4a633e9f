/// <summary>
/// A class with no fields or methods, so its instances carry no state.
/// </summary>
public class Ability
{
}
