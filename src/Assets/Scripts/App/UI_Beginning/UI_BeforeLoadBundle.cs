using Assets.Scripts.Cores;

namespace Assets.Scripts.App.UI_Beginning
{
	public class UI_BeforeLoadBundle : Presenter
	{
		public void Start_LoadWaitUI(string msg, bool b)
		{
			throw new System.NotImplementedException();
		}

		public void SetMsg_LoadWaitUI(int tableIndex, string suffix, bool b)
		{
			throw new System.NotImplementedException();
		}

		public void End_LoadWaitUI()
		{
			throw new System.NotImplementedException();
		}

		public void Popup_Restart(string msg)
		{
			throw new System.NotImplementedException();
		}

		public void Popup_ErrorAndQuit(string msg)
		{
			throw new System.NotImplementedException();
		}
	}
}
