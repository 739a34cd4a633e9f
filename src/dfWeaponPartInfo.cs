/// <summary>
/// Weapon part row; GetAbilityValues returns abilityCount[level] blank abilities, and a level
/// outside the array throws.
/// </summary>
public class dfWeaponPartInfo : dfFactoryItemBase
{
	public int[] abilityCount;		// abilities the part gives at each level

	public bool hasAbilities(int level)
	{
		return abilityCount[level] > 0;
	}

	public Ability[] GetAbilityValues(int level)
	{
		Ability[] abilities = new Ability[abilityCount[level]];
		for (int i = 0; i < abilities.Length; ++i)
			abilities[i] = new Ability();
		return abilities;
	}
}
