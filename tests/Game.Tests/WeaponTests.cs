/*
 * Checks that WeaponPart picks its abilities by level from the factory data, and that WeaponBase
 * takes its vibration component from the current GameInfo and applies damage. Each test resets the
 * shared state. The second test builds GameEngine and GameInfo before the weapon and runs a frame
 * so the weapon can find them.
 */
using Assets.Scripts.App;
using Assets.Scripts.Cores;
using Assets.Scripts.InGame.Weapon;
using UnityEngine;
using Xunit;

public class WeaponTests
{
	[Fact]
	public void WeaponPart_TakesTheAbilitiesOfItsLevel()
	{
		StandIn.Reset();
		Assert.Equal(3, new WeaponPart(8102, 3).partAbilities.Length);
		Assert.Empty(new WeaponPart(8102, 1).partAbilities);
		// An unknown part id gives an empty ability list rather than failing.
		Assert.Empty(new WeaponPart(9999, 1).partAbilities);
		var info = Core.Presenter.Get<GameFactory>().GetFactoryItem<dfWeaponPartInfo>(8101);
		// The overload that takes a dfWeaponPartInfo follows the same level rule, and level 0
		// gives none.
		Assert.Equal(2, new WeaponPart(info, 2).partAbilities.Length);
		Assert.Empty(new WeaponPart(info, 0).partAbilities);
	}

	[Fact]
	public void WeaponBase_CachesVibrationAndDamagesTheTarget()
	{
		StandIn.Reset();
		var engine = new GameObject("GameEngine").AddComponent<GameEngine>();
		engine.currentGameinfo = new GameObject("GameInfo").AddComponent<GameInfo>();
		var weapon = new GameObject("Weapon").AddComponent<WeaponBase>();
		var target = new GameObject("Target").AddComponent<GameActor>();
		target.maxHp = 100f;
		StandIn.RunFrame();
		Assert.Same(engine.currentGameinfo.vibrationComp, weapon.vibComp);

		var info = new DamageInfoStruct { fAbsoluteDamage = 30f, damageRatioPerMaxHp = 0.1f, applyRatio = 0.5f };
		info.SecureInit();
		// ExecuteAttack returns true on a hit and reports the damage dealt through the out
		// DamageInstance; the target's hp drops by that amount.
		Assert.True(weapon.ExecuteAttack(target, info, Vector3.zero, Vector3.zero, default, null, "Head", out DamageInstance damage));
		Assert.Equal(20f, damage.damage, 4);
		Assert.Equal(80f, target.hp, 4);
	}
}
