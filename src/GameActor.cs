using UnityEngine;

public class GameActor : MonoBehaviour
{
	protected virtual void StartActor()
	{
		throw new System.NotImplementedException();
	}

	public virtual bool ExecuteAttack(GameActor target, DamageInfoStruct damageInfo, Vector3 vHitPosition, Vector3 vHitNormal, EHitBox eHitbox, HitBox hitBoxComp, string boneName, out DamageInstance damage, bool bIgnoreStats = false)
	{
		throw new System.NotImplementedException();
	}
}
