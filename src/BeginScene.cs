using Assets.Scripts.App.UI_Beginning;
using Assets.Scripts.Cores;
using Assets.Scripts.Cores.Commands;
using Assets.Scripts.Cores.Plugins;
using Assets.Scripts.Utility;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The boot scene's script: starts the anti-cheat detectors, runs the login and, once it is
/// complete, loads the lobby. On an error the popup the login raised stays up; if it raised none,
/// the restart popup shows the failing step.
/// </summary>
public class BeginScene : MonoBehaviour
{
	public bool isWaitingDropOut;

	void Start()
	{
		Core.Presenter.Get<WebProcessor>();
		new ACD().Initialize();
		CommandRegister.Send(new StartInjectionDetectorCommand());
		CommandRegister.Send(new StartSpeedHackDetectorCommand());
		CommandRegister.Send(new StartObscuredCheatingDetectorCommand());
		CommandRegister.Send(new StartWallHackDetectorCommand());

		WebProc_Login login = FindObjectOfType<WebProc_Login>();
		login.Init();
		StartCoroutine(login.ProcessLogin((eState, isSuccess) =>
		{
			if (eState == eLoginState.LoginComplete)
				SceneManager.LoadScene("Lobby");
			else if (!isSuccess && !Core.Presenter.Get<UI_BeforeLoadBundle>().popup.activeSelf)
				Core.Presenter.Get<UI_BeforeLoadBundle>().Popup_Restart(Util.GetStringLanguageTable((int)MessageNo.PleaseCheckTheNetwork) + " (" + login.errLoginState + ")");
		}));
	}
}
