public class dfWeaponPartInfo : dfFactoryItemBase
{
	public bool hasAbilities(int level)
	{
		throw new System.NotImplementedException();
	}

	public Ability[] GetAbilityValues(int level)
	{
		throw new System.NotImplementedException();
	}
}
