/*
 * Holds one hit's damage settings, keeping a plain float amount alongside an ObscuredFloat copy.
 * CopyFrom and Clone copy all seven fields, the obscured copy included, so a clone needs no
 * further SecureInit.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

//damage info
[System.Serializable]
public class DamageInfoStruct
{
    public float fAbsoluteDamage;
    [HideInInspector] public ObscuredFloat fAbsoluteDamage_s = 0;
    public EDamageType eDamageType;

    public float damageRatioPerMaxHp;

    public float applyRatio = 1.0f; //영향 받는 비율
    
    [HideInInspector] public float powerOneShot_splashDamage_rate; //아이템 효과에 의한 감소 또는 증가

    [HideInInspector] public bool bReflectDamage;

    public DamageInfoStruct()
    {
    }

    public void SecureInit()
    {
        // Later edits to fAbsoluteDamage reach the obscured copy only when this runs again.
        fAbsoluteDamage_s = fAbsoluteDamage;
    }

    public void CopyFrom(DamageInfoStruct other)
    {
        // A null source leaves every field unchanged.
        if (other == null)
        { return; }

        this.fAbsoluteDamage = other.fAbsoluteDamage;
        this.applyRatio = other.applyRatio;

        this.fAbsoluteDamage_s = other.fAbsoluteDamage_s;

        this.eDamageType = other.eDamageType;
        this.damageRatioPerMaxHp = other.damageRatioPerMaxHp;
        this.powerOneShot_splashDamage_rate = other.powerOneShot_splashDamage_rate;
        this.bReflectDamage = other.bReflectDamage;
    }

    public DamageInfoStruct Clone()
    {
        var result = new DamageInfoStruct();
        result.CopyFrom(this);

        return result;
    }
}
