/*
 * Weapon actor that, on start, takes the vibration component from the engine's current game info.
 * Its attack override passes every argument unchanged to the base class.
 */
using UnityEngine;

namespace Assets.Scripts.InGame.Weapon
{
	public class WeaponBase : GameActor
	{
		[HideInInspector]
		public SF_Vibration vibComp;
		
		protected override void StartActor()
		{
			base.StartActor();
			
			// Both the engine instance and its current game info are checked, so vibComp stays
			// null when either one is missing.
			if (GameEngine.instance) {
				GameInfo info = GameEngine.instance.currentGameinfo;
				if (info) {
					vibComp = info.vibrationComp;
				}
			}
		}
		
		public override bool ExecuteAttack(GameActor target, DamageInfoStruct damageInfo, Vector3 vHitPosition, Vector3 vHitNormal, EHitBox eHitbox, HitBox hitBoxComp, string boneName, out DamageInstance damage, bool bIgnoreStats = false)
		{
			return base.ExecuteAttack(target, damageInfo, vHitPosition, vHitNormal, eHitbox, hitBoxComp, boneName, out damage, bIgnoreStats);
		}
	}
}
