using UnityEngine;

public class GameActor : MonoBehaviour
{
	public float maxHp;
	public float hp;

	void Start()
	{
		StartActor();
	}

	// The actor enters play at full health.
	protected virtual void StartActor()
	{
		hp = maxHp;
	}

	// The damage is the secured absolute damage plus the share of the target's max health, scaled by applyRatio; returns whether the hit did damage.
	public virtual bool ExecuteAttack(GameActor target, DamageInfoStruct damageInfo, Vector3 vHitPosition, Vector3 vHitNormal, EHitBox eHitbox, HitBox hitBoxComp, string boneName, out DamageInstance damage, bool bIgnoreStats = false)
	{
		damage = new DamageInstance();
		damage.damage = (damageInfo.fAbsoluteDamage_s + target.maxHp * damageInfo.damageRatioPerMaxHp) * damageInfo.applyRatio;
		target.hp -= damage.damage;
		return damage.damage > 0f;
	}
}
