using UnityEngine;

public class Skill_Tab : MonoBehaviour
{
	public bool IsEquipSkillCanUse()
	{
		throw new System.NotImplementedException();
	}
}
