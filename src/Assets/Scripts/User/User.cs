using System;
using System.Collections.Generic;

namespace Assets.Scripts.User
{
	public class User
	{
		public long USN;
		public int VIP_Level;
		public int attendance_event_no;
		public DateTime dbTime;
		public DateTime nowTime;
		public int UserUnlockIndex;
		public long lSelectedCharacterISN;
		public LogInInfo LogInInfo = new LogInInfo();
		public List<WeaponInven> WeaponInvenData = new List<WeaponInven>();
		public List<ItemInven> ItemInvenData = new List<ItemInven>();
		public List<EventMissionData> eventMissiondata = new List<EventMissionData>();
		public DateTime escapePenaltyEndTime;		// no match can start before it, after leaving one early
		public List<long> EquipSkillISN = new List<long>();		// isns in ItemInvenData of the equipped skills

		public void Clear(InvenDataClearType type)
		{
			throw new NotImplementedException();
		}

		public void ClearWeapon()
		{
			throw new NotImplementedException();
		}
	}
}
