using System;

[Serializable]
public enum EProjectileType {
    UnLockType,//유도가 없는 탄
    LockType,//유도가 있는 탄

    Bot_Missile,
    Canon,
    Grenade,
    Bomb,

    ScrewType,//스크류 유도 유도가 있는 탄 화살표를 따라서 날라가는 방식(예거드)
    ScrewTypeFree,//언노운 미사일
    ScrewTypeCanon,//캐논용 스크류 - 발사 후 1초간 확산후 유도

    None
}
