/// <summary>
/// UI groups, controls and roots, from All_Control (0) to None (11).
/// </summary>
public enum EUIActiveType {
       All_Control,
       TopInfo,
	WeaponTab,  
       Control,
	Skill,
       Aim,
       Root_All,
       Root_Main,
       Root_CutScene,
       Root_Tutorial,
       ChangeWeaponSlot,
       None
}
