using Assets.Scripts.Cores;
using Assets.Scripts.Utility;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.App.UI_Beginning
{
	// The boot scene's waiting panel and popup; the scene wires the fields.
	public class UI_BeforeLoadBundle : Presenter
	{
		public LoadWait loadWait;
		public GameObject popup;
		public UILabel popupLabel;
		private bool _quitOnClick;

		// Made again in a later scene, it takes the waiting panel that outlived the boot scene.
		protected override void Awake()
		{
			loadWait = FindObjectOfType<LoadWait>();
		}

		public void Start_LoadWaitUI(string msg, bool b)
		{
			loadWait.gameObject.SetActive(true);
			loadWait.SetMsg(msg);
		}

		public void SetMsg_LoadWaitUI(int tableIndex, string suffix, bool b)
		{
			loadWait.SetMsg(Util.GetStringLanguageTable(tableIndex) + suffix);
		}

		public void End_LoadWaitUI()
		{
			loadWait.gameObject.SetActive(false);
		}

		public void Popup_Restart(string msg)
		{
			_ShowPopup(msg, false);
		}

		public void Popup_ErrorAndQuit(string msg)
		{
			_ShowPopup(msg, true);
		}

		private void _ShowPopup(string msg, bool quitOnClick)
		{
			_quitOnClick = quitOnClick;
			popupLabel.text = msg;
			popup.SetActive(true);
		}

		// The popup button: quits after an error, else restarts the boot scene.
		public void OnClick_PopupButton()
		{
			popup.SetActive(false);
			if (_quitOnClick)
				Application.Quit();
			else
				SceneManager.LoadScene("Begin");
		}
	}
}
