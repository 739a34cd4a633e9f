/// <summary>
/// Carries one float damage amount and nothing else.
/// </summary>
public class DamageInstance
{
	public float damage;
}
