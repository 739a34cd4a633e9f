using Assets.Scripts.App;
using Assets.Scripts.Cores;
using Assets.Scripts.User;
using Assets.Scripts.Utility;
using UnityEngine;

public class Skill_Tab : MonoBehaviour
{
	// Every equipped skill must be an owned item that is not a practice skill.
	public bool IsEquipSkillCanUse()
	{
		User user = Core.Singleton.Get<GameRegistry>().User;
		foreach (long isn in user.EquipSkillISN)
		{
			ItemInven item = user.ItemInvenData.Find(i => i.isn == isn);
			if (item == null || Util.IsPracticeSkill(Core.Presenter.Get<GameFactory>().GetItemInfo(item.itemCode).iFactoryIndex))
				return false;
		}
		return true;
	}
}
