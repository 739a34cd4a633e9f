using System;
using System.Collections.Generic;

namespace Assets.Scripts.User
{
	public class User
	{
		public long USN;
		public int VIP_Level;
		public int attendance_event_no;
		public int UserUnlockIndex;
		public long lSelectedCharacterISN;
		public LogInInfo LogInInfo = new LogInInfo();
		public List<WeaponInven> WeaponInvenData = new List<WeaponInven>();
		public List<ItemInven> ItemInvenData = new List<ItemInven>();
		public List<EventMissionData> eventMissiondata = new List<EventMissionData>();
		public DateTime escapePenaltyEndTime;		// no match can start before it, after leaving one early
		public List<long> EquipSkillISN = new List<long>();		// isns in ItemInvenData of the equipped skills

		private DateTime _dbTime;
		private DateTime _dbTimeReceived;

		// The server's time, as it came.
		public DateTime dbTime
		{
			get { return _dbTime; }
			set
			{
				_dbTime = value;
				_dbTimeReceived = DateTime.UtcNow;
			}
		}

		// The server's time now: dbTime moved on by the real time since it came.
		public DateTime nowTime
		{
			get { return _dbTime + (DateTime.UtcNow - _dbTimeReceived); }
		}

		public void Clear(InvenDataClearType type)
		{
			if (type == InvenDataClearType.Clear_ItemInven)
				ItemInvenData.Clear();
		}

		public void ClearWeapon()
		{
			WeaponInvenData.Clear();
		}
	}
}
