using Assets.Scripts.Cores;
using Assets.Scripts.App;

public class WeaponPart
{
	public string WeaponPartName;									// 무기 파츠 이름
	public dfWeaponPartInfo weaponPartInfo;								// 무기 파츠 정보
	public Ability[] partAbilities= new Ability[0];					// 파츠 가지고 있는 어빌리티 목록 

	/// <summary>
	/// Abilities stay an empty array when the info is null or has none at this level, so callers
	/// can iterate without a null check.
	/// </summary>
	public WeaponPart(dfWeaponPartInfo partinfo, int level)
	{
		weaponPartInfo = partinfo;
		
		if(weaponPartInfo != null)		// 파츠 정보가 있는가
		{
			if(weaponPartInfo.hasAbilities(level))	// 파츠에 어빌리티가 있는가
			{
				partAbilities.Initialize();
				
				Ability[] a = weaponPartInfo.GetAbilityValues(level);				// 스테이지에따른 무기파츠 어빌리티 정보 확인
				// Copied into a new array so later changes to partAbilities do not touch the array
				// returned by the info.
				partAbilities = new Ability[a.Length];						// 생성될 무기파츠의 어빌리티 수만큼 공간 할당
				a.CopyTo(partAbilities, 0);								// 복사
			}
		}
	}
	
	/// <summary>
	/// Same as the other constructor, but looks the part info up by factory index first.
	/// </summary>
	public WeaponPart(int factoryIndex, int level)
	{
		var factory = Core.Presenter.Get<GameFactory>();
		
		weaponPartInfo = factory.GetFactoryItem<dfWeaponPartInfo>(factoryIndex);
		if (weaponPartInfo != null)		// 파츠 정보가 있는가
		{
			if (weaponPartInfo.hasAbilities(level))	// 파츠에 어빌리티가 있는가
			{
				partAbilities.Initialize();
				
				Ability[] a = weaponPartInfo.GetAbilityValues(level);				// 스테이지에따른 무기파츠 어빌리티 정보 확인
				partAbilities = new Ability[a.Length];						// 생성될 무기파츠의 어빌리티 수만큼 공간 할당
				a.CopyTo(partAbilities, 0);								// 복사
			}
		}
	}
}
