/*
 * Runs the login sequence as a state machine over eLoginState, driven by the _ProcessLogin
 * coroutine. Each loop pass switches on _loginState, runs one server, plugin or local step, and
 * that step's callback either moves to the next step or sets Error and records the failed step in
 * errLoginState. Steps that wait on plugin callbacks set the pause flag, and the loop then idles
 * one frame at a time until a callback or a public handler (the iOS store handler or the notice
 * close button) moves the state on and clears the flag. Init must run before ProcessLogin so the
 * state starts at Start and the completion flag is cleared. The loop ends at LoginComplete, Error
 * or a state with no case, and calls the completion callback once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Assets.Scripts.Cores;
using Assets.Scripts.User;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Assets.Scripts.App.UI_Beginning;
using Assets.Scripts.Utility;

/// <summary>
/// MonoBehaviour host for the login coroutines, so they run only while this component's GameObject
/// is alive.
/// </summary>
public class WebProc_Login : MonoBehaviour
{
    // Member Variables
    private WebProtocols _protocol = null;
    /// <summary>
    /// Current step. Many transitions add 1 to it, so the login order follows the declared order of
    /// eLoginState values, not the order of the cases below.
    /// </summary>
    public eLoginState _loginState;

    /// <summary>
    /// Set when the loop finishes. If it is still true when _ProcessLogin starts, the while loop is
    /// skipped and the completion callback is never called, which is why Init must reset it first.
    /// </summary>
    private bool isProcComplete;
    /// <summary>
    /// Receives the final state (LoginComplete, Error or an unhandled state) and whether the login
    /// succeeded.
    /// </summary>
    public delegate void OnLoginProcCallback(eLoginState eState, bool isSuccess);

    /// <summary>
    /// While true, each pass of the login loop yields one frame and leaves _loginState untouched.
    /// </summary>
    private bool isPauseWebProtocol = false;
    /// <summary>
    /// Holds -1 until a step fails. After that it holds the integer value of the state that failed,
    /// set by that step itself or by OnProtocolComplete.
    /// </summary>
    public int errLoginState = -1;

    /// <summary>
    /// Stops the login loop from dispatching until ResumeProtocol is called. Plugin steps call it
    /// before starting their asynchronous work.
    /// </summary>
    public void PauseProtocol()
    {
        isPauseWebProtocol = true;
    }

    /// <summary>
    /// Lets the login loop act on _loginState again on its next frame. It is public so external
    /// handlers can resume after they change the state.
    /// </summary>
    public void ResumeProtocol()
    {
        isPauseWebProtocol = false;
    }

    void Awake()
    {
        // Caches the WebProtocols instance that most steps use to make their requests.
        _protocol = Core.Presenter.Get<WebProtocols>();
    }

    // Member Functions
    public void Destroy()
    {
        // Calls UnityEngine.Object.Destroy with an argument, which is a different overload from
        // this method, so this does not recurse. It removes the whole GameObject, which also stops
        // its running coroutines.
        Destroy(this.gameObject);
    }

    public void Init()
    {
        // Does not reset errLoginState or the pause flag. Those keep their values from any earlier
        // run.
        _loginState = eLoginState.Start;
        isProcComplete = false;
    }

    /// <summary>
    /// Shared result callback for most request steps. On success it moves to the next enum value;
    /// for example, a success at GetGameServerIPInfo moves to whichever value is declared right
    /// after it. On failure it logs the step and the server's logic error code from
    /// WebProcessor.RecvInfo, and then ends the login through Error.
    /// </summary>
    private void OnProtocolComplete(bool isSuccess)
    {
        Core.Presenter.Get<PluginManager>().AndroidLog("OnProtocolComplete() eLoginState: " + _loginState.ToString());

        if (isSuccess)
        {
            // 성공했을 경우만 NextState로 이동
            _loginState = _loginState + 1;
        }
        else
        {
            WebProcessor webProc = Core.Presenter.Get<WebProcessor>();
            StringBuilder sb = new StringBuilder();
            sb.Append("Login Failed \n");
            sb.Append("Protocol: " + _loginState.ToString() + "\n");
            sb.Append("Error code: " + webProc.RecvInfo.logicErrorCode.ToString() + "\n");
            Debug.LogError(sb.ToString());
            // Must come before the Error assignment; in the other order errLoginState would record
            // Error itself instead of the step that failed.
            errLoginState = (int)_loginState;
            _loginState = eLoginState.Error;
        }
        Core.Presenter.Get<PluginManager>().AndroidLog("OnProtocolComplete() NextState: " + _loginState.ToString());
    }

    /// <summary>
    /// Handles the store-setup result that arrives from outside the login loop. Success moves one
    /// state on from wherever _loginState is and clears the pause. Failure sets Error and shows a
    /// quit popup with the error code and message.
    /// </summary>
    public void iOS_OnComplete_PurchaseManagerInitialize(bool bSuccess, int errorCode, string errorMessage)
    {
        if (bSuccess == false)
        {
            _loginState = eLoginState.Error;
            // Uses the InitializeIAB failure's code, so both platforms report a store-setup
            // failure the same way.
            errLoginState = (int)eLoginState.InitializeIAB;
            string strTableKey = Util.GetStringLanguageTable((int)MessageNo.BillingInitError);
            Core.Presenter.Get<UI_BeforeLoadBundle>().Popup_ErrorAndQuit(strTableKey + "(" + errorCode + ")" + "\n" + errorMessage);
        }
        else
        {
            _loginState = _loginState + 1;
            ResumeProtocol();
        }
    }

    /// <summary>
    /// Handles the close button on the notice. It shows the loading wait UI, moves to the next
    /// state and resumes the paused loop.
    /// </summary>
    public void OnClick_CloseNotice()
    {
        string strTableKey = Util.GetStringLanguageTable((int)MessageNo.NowLoading);
        Core.Presenter.Get<UI_BeforeLoadBundle>().Start_LoadWaitUI(strTableKey, false);

        _loginState = _loginState + 1;
        ResumeProtocol();
    }
    
    /// <summary>
    /// Public entry point. It registers this instance with PluginManager, then waits for the inner
    /// loop and logs before passing the result on to the caller's callback.
    /// </summary>
    public IEnumerator ProcessLogin(OnLoginProcCallback onLoginComplete)
    {
        Core.Presenter.Get<PluginManager>().SetLoginProc(this);

        yield return StartCoroutine(_ProcessLogin((eState, isSuccess) =>
        {
            Core.Presenter.Get<PluginManager>().AndroidLog("ProcessLogin 종료");
            onLoginComplete(eState, isSuccess);

        }));

        yield break;
    }

    /// <summary>
    /// Main loop. Each iteration handles exactly one state, and a step's callback decides what the
    /// next iteration sees: the next value, a chosen jump, or Error.
    /// </summary>
    IEnumerator _ProcessLogin(System.Action<eLoginState, bool> onComplete)
    {
        while (!isProcComplete)
        {
            // While paused, no case runs, so a plugin step that is waiting is not started a second
            // time.
            if (isPauseWebProtocol)
            {
                yield return null;
                continue;
            }

            switch (_loginState)
            {
                // Start only moves on to the first real step.
                case eLoginState.Start:
                    _loginState = _loginState + 1;
                    break;
                // This loop ends once onComplete returns, so if the callback calls Init and
                // starts again, only the fresh run goes on.
                case eLoginState.Error:
                    _loginState = eLoginState.Error;
                    isProcComplete = true;
                    // The caller gets Error and false. errLoginState then holds the number of the
                    // step that failed, or its older value if the failing path did not set it.
                    onComplete(_loginState, false);
                    yield break;
                case eLoginState.LoginComplete:
                    isProcComplete = true;
                    onComplete(_loginState, true);
                    yield break;
                case eLoginState.LoginRequest:
                    // Login request. Failure sets Error with this step's code. A success that
                    // finds the begin scene waiting on drop-out also sets Error, but leaves
                    // errLoginState as it is.
                    yield return StartCoroutine(_protocol.LoginRequest_NEW(
                        (bSuccess) =>
                        {
                            // Sets Error without calling OnProtocolComplete, so the generic error
                            // log is skipped and the code is fixed at LoginRequest.
                            if (!bSuccess)
                            {
                                _loginState = eLoginState.Error;
                                errLoginState = (int)eLoginState.LoginRequest;
                                return;
                            }

                            BeginScene beginScene = FindObjectOfType<BeginScene>();
                            // This path sets Error without recording a step, so errLoginState
                            // keeps -1, or the value from an earlier run.
                            if (beginScene.isWaitingDropOut)
                            {
                                _loginState = eLoginState.Error;
                                return;
                            }

                            // 성공했을 경우만 NextState로 이동
                            _loginState = _loginState + 1;
                        }
                    ));
                    break;

                case eLoginState.GetAndroidMetaData:
                    // Pauses before the plugin call, so even a callback that fires during the call
                    // itself can still resume. If the pause came after the call, it would undo
                    // that resume and the loop would stay idle. The returned data is not used
                    // here.
                    PauseProtocol();
                    Core.Presenter.Get<PluginManager>().GetAndroidMetaData((bSuccess, data) =>
                    {
                        if (!bSuccess)
                        {
                            errLoginState = (int)eLoginState.GetAndroidMetaData;
                            _loginState = eLoginState.Error;
                        }
                        else
                        {
                            _loginState = _loginState + 1;
                        }
                        ResumeProtocol();
                    }
                    );
                    
                    break;

                case eLoginState.InitializeIAB:
                    PauseProtocol();
                    // Store setup. Failure shows the billing error popup with the store's code and
                    // message, and then resumes so the loop sees Error and ends. Success moves one
                    // state on.
                    Core.Presenter.Get<PluginManager>().IAB_Initialize((data) =>
                    {
                        if (data.bSuccess == false)
                        {
                            errLoginState = (int)eLoginState.InitializeIAB;
                            _loginState = eLoginState.Error;
                            string strTableKey = Util.GetStringLanguageTable((int)MessageNo.BillingInitError);
                            Core.Presenter.Get<UI_BeforeLoadBundle>().Popup_ErrorAndQuit(strTableKey + "(" + data.nGoogle_Code + ")" + "\n" + data.strMsg);
                        }
                        else
                        {
                            _loginState = _loginState + 1;
                        }
                        ResumeProtocol();
                    }
                    );
                    break;

                case eLoginState.GetGameServerIPInfo:
                    // Fetches the game server address info. The result goes through
                    // OnProtocolComplete.
                    yield return StartCoroutine(_protocol.GetGameServerIPInfo(
                        OnProtocolComplete
                    ));
                    break;

                case eLoginState.GetUserInfo:
                    // On first run, saves ResourceIndex as 0 so later reads of the key see a
                    // stored value.
                    if (!PlayerPrefs.HasKey("ResourceIndex"))
                    {
                        PlayerPrefs.SetInt("ResourceIndex", 0);
                        PlayerPrefs.Save();
                    }

                    // Only a positive saved index is passed to SFManager, so 0 skips the call.
                    if (PlayerPrefs.GetInt("ResourceIndex") > 0)
                    {
                        Core.Presenter.Get<SFManager>().Save_Resources_Index(PlayerPrefs.GetInt("ResourceIndex"));
                    }

                    yield return StartCoroutine(_protocol.GetUserInfo(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        OnProtocolComplete
                    ));
                    break;

                case eLoginState.GetCharacterInfo:
                    // On success, chooses the branch instead of adding 1. New users (new_f) go to
                    // GetWeaponInfo_newf; all others jump to GetEquipInfo. Failure ends the login
                    // with this step's code.
                    yield return StartCoroutine(_protocol.GetCharacterInfo(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        (bSuccess) =>
                        {
                            if (bSuccess)
                            {
                                if (Core.Singleton.Get<GameRegistry>().User.LogInInfo.new_f)
                                {
                                    _loginState = eLoginState.GetWeaponInfo_newf;
                                }
                                else
                                {
                                    _loginState = eLoginState.GetEquipInfo;
                                }
                            }
                            else
                            {
                                errLoginState = (int)eLoginState.GetCharacterInfo;
                                _loginState = eLoginState.Error;
                            }
                        }
                    ));
                    break;

                case eLoginState.GetWeaponInfo_newf:
                    // First step of the new-user branch. It fetches the weapon list, and
                    // OnProtocolComplete moves on to the next declared value.
                    yield return StartCoroutine(_protocol.GetWeaponInfo(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        OnProtocolComplete
                    ));
                    break;

                // 인벤토리 정보호출, 캐릭터정보 추출
                case eLoginState.GetInvenInfo_newf:
                    yield return StartCoroutine(_protocol.GetInvenInfo(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        OnProtocolComplete
                    ));
                    break;

                case eLoginState.MakeEquipInfo_newf:
                    // Builds equipment info with no user key passed in, and moves on through
                    // OnProtocolComplete.
                    yield return StartCoroutine(_protocol.MakeEquipInfo(
                        OnProtocolComplete
                    ));
                    break;

                // 장착아이템정보 GetEquipInfo
                case eLoginState.GetEquipInfo:
                    yield return StartCoroutine(_protocol.GetEquipInfo(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        OnProtocolComplete
                    ));
                    break;

                // 장착아이템정보 GetSkillEquipInfo
                case eLoginState.GetSkillEquipInfo:
                    yield return StartCoroutine(_protocol.GetSkillEquipInfo(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        OnProtocolComplete
                    ));
                    break;

                case eLoginState.GetWeaponInfo:
                    // Empties the user's weapon data before the weapon request runs.
                    Core.Singleton.Get<GameRegistry>().User.ClearWeapon();
                    yield return StartCoroutine(_protocol.GetWeaponInfo(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        OnProtocolComplete
                    ));

                    // OnProtocolComplete has already changed _loginState by this point, so the
                    // block below runs whether or not the fetch succeeded. It only runs for users
                    // who are not new and whose saved ResourceIndex is missing or below 1.
                    if (!Core.Singleton.Get<GameRegistry>().User.LogInInfo.new_f
                        && !(PlayerPrefs.GetInt("ResourceIndex") >= 1 && PlayerPrefs.HasKey("ResourceIndex")))
                    {
                        LobbyPlayer lobbyPlayer = Core.Singleton.Get<GameRegistry>().GetLobbyPlayer(UserSlotType.Master);
                        User userinfo = Core.Singleton.Get<GameRegistry>().User;
                        WeaponInven[] weaponInvens = lobbyPlayer.weaponInvensInfo(userinfo);
                        if (weaponInvens != null)
                        {
                            bool isSuccess = false;
                            long primaryIsn = 0L;
                            long secondaryIsn = 0L;
                            string primaryItemCode = string.Empty;
                            string secondaryItemCode = string.Empty;
                            ObscuredLong skinIsn = 0L;

                            // Finds the two item codes in the weapon inventory. If a code appears
                            // more than once, the last matching entry wins.
                            for (int i = 0; i < weaponInvens.Length; i++)
                            {
                                if (weaponInvens[i].itemcode == "AR00501")
                                {
                                    primaryIsn = weaponInvens[i].isn;
                                    primaryItemCode = weaponInvens[i].itemcode;
                                }
                                else if (weaponInvens[i].itemcode == "AS01101")
                                {
                                    secondaryIsn = weaponInvens[i].isn;
                                    secondaryItemCode = weaponInvens[i].itemcode;
                                }
                            }

                            // Default character skin item number from the lobby player. It is
                            // checked together with the two weapons below.
                            skinIsn = lobbyPlayer.DefultCharacterInvensInfo();

                            // All three item numbers must be non-zero; if any is missing, nothing
                            // is equipped and login goes on to whatever state OnProtocolComplete
                            // already set.
                            if (primaryIsn != 0L && secondaryIsn != 0L && (long)skinIsn != 0L)
                            {
                                lobbyPlayer.EquipData.a_itemcode = primaryItemCode;
                                lobbyPlayer.EquipData.a_isn = primaryIsn;
                                lobbyPlayer.EquipData.b_itemcode = secondaryItemCode;
                                lobbyPlayer.EquipData.b_isn = secondaryIsn;
                                lobbyPlayer.EquipData.c_isn = skinIsn;

                                // Saves the master slot's equipment. If this fails, the skin save
                                // and the refreshes are skipped, and login is not stopped.
                                yield return StartCoroutine(Core.Presenter.Get<SFManager>().SaveEquipInfo(
                                    UserSlotType.Master,
                                    (bSuccess) =>
                                    {
                                        isSuccess = bSuccess;
                                    }
                                ));

                                if (isSuccess)
                                {
                                    yield return StartCoroutine(Core.Presenter.Get<SFManager>().SaveSkinEuqip(
                                        (long)skinIsn,
                                        (bSuccess) =>
                                        {
                                            isSuccess = bSuccess;
                                        }
                                    ));

                                    // A failed skin save ends the login on Error with this
                                    // step's number.
                                    if (!isSuccess)
                                    {
                                        Debug.Log("통신실패");
                                        errLoginState = (int)eLoginState.GetWeaponInfo;
                                        _loginState = eLoginState.Error;
                                        // This break leaves the switch, so the next loop pass sees
                                        // Error. The Error assignment above replaces the next
                                        // state that OnProtocolComplete had already set.
                                        break;
                                    }

                                    // Re-reads user info and, only when that succeeds, marks the
                                    // saved skin as the selected character. The character and
                                    // equipment refreshes after it ignore their results.
                                    yield return StartCoroutine(Core.Presenter.Get<SFManager>().GetUserInfo(
                                        (bSuccess) =>
                                        {
                                            if (bSuccess)
                                            {
                                                userinfo.lSelectedCharacterISN = (long)skinIsn;
                                            }
                                        }
                                    ));

                                    yield return StartCoroutine(Core.Presenter.Get<SFManager>().GetCharacterInfo(
                                        (bSuccess) => { }
                                    ));

                                    yield return StartCoroutine(Core.Presenter.Get<SFManager>().GetEquipInfo(
                                        (bSuccess) => { }
                                    ));
                                }
                            }
                        }
                    }
                    break;

                case eLoginState.GetInvenInfo:
                    // Clears the item inventory before refilling it. The callback always reports
                    // success, so a failed inventory request does not stop the login.
                    Core.Singleton.Get<GameRegistry>().User.Clear(InvenDataClearType.Clear_ItemInven);
                    yield return StartCoroutine(_protocol.GetInvenInfo(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        (bSuccess) =>
                        {
                            OnProtocolComplete(true);
                        }
                    ));
                    break;

                case eLoginState.GetPvPInfo:
                    User user = Core.Singleton.Get<GameRegistry>().User;
                    // Resets the local PvP info before the server's copy is requested.
                    PopPvPUserInfo.PvP_MyInfo.InitMyInfo(); //로그인하기전에 pvp 정보 리셋
                    yield return StartCoroutine(Core.Presenter.Get<SFManager>().Get_PvPUserInfo(
                        user.USN,
                        OnProtocolComplete
                    ));
                    break;

                case eLoginState.GetStarCountInfo:
                    yield return StartCoroutine(_protocol.GetStarCountInfo(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        OnProtocolComplete
                    ));
                    break;

                case eLoginState.GetMissionInfo:
                    // Refreshes regular missions with the flag set to false. The refresh reports
                    // its result through OnProtocolComplete, so a failure ends the login.
                    yield return StartCoroutine(MissionCore.instance.Get(eMissionManager.Mission).Refresh(
                        false,
                        OnProtocolComplete));
                    break;

                case eLoginState.GetEventMissionList:
                    // The event mission list result is ignored, and the state moves on regardless.
                    yield return StartCoroutine(_protocol.GetEventMissionList(
                        (bSuccess) => { }
                    ));
                    OnProtocolComplete(true);
                    break;

                case eLoginState.GetEventMissionInfo:
                    // Refreshes event missions. The result goes through OnProtocolComplete.
                    yield return StartCoroutine(MissionCore.instance.Get(eMissionManager.EventMission).Refresh(
                        false,
                        OnProtocolComplete));
                    break;

                case eLoginState.GetGunRecordList:
                    // Gets WebProtocols from the presenter again instead of using the cached
                    // _protocol.
                    yield return StartCoroutine(Core.Presenter.Get<WebProtocols>().GetGunRecordInfo(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        OnProtocolComplete
                        ));
                    break;

                case eLoginState.GetGunRecordMissionList:
                    // Refreshes gun missions. The result goes through OnProtocolComplete.
                    yield return StartCoroutine(MissionCore.instance.Get(eMissionManager.GunMission).Refresh(
                        false,
                        OnProtocolComplete));
                    break;

                case eLoginState.GetFriendInfo:
                    // Fetches the friend, received and sent lists in that order. All three results
                    // are ignored, so this step always succeeds.
                    yield return StartCoroutine(_protocol.GetFriendList(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        FriendTab.FriendList,
                        (bSuccess) => { }
                    ));
                    yield return StartCoroutine(_protocol.GetFriendList(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        FriendTab.ReceiveList,
                        (bSuccess) => { }
                    ));
                    yield return StartCoroutine(_protocol.GetFriendList(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        FriendTab.SendList,
                        (bSuccess) => { }
                    ));
                    OnProtocolComplete(true);
                    break;

                case eLoginState.GetMailInfo:
                    // Mail list results are ignored.
                    yield return StartCoroutine(_protocol.ReadMailList(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        false,
                        (bSuccess) => { }
                    ));
                    // The daily VIP reward is requested only when the VIP level is above 0. Its
                    // result is ignored too.
                    if (Core.Singleton.Get<GameRegistry>().User.VIP_Level > 0)
                    {
                        yield return StartCoroutine(_protocol.GetDailyVIPReward(
                            Core.Singleton.Get<GameRegistry>().User.USN,
                            (bSuccess) => { }
                        ));
                    }
                    OnProtocolComplete(true);
                    break;

                case eLoginState.GetAttendanceInfo:
                    // Attendance info always counts as success, whatever the request returns.
                    yield return StartCoroutine(_protocol.GetAttendanceInfo(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        (bSuccess) =>
                        {
                            OnProtocolComplete(true);
                        }
                    ));
                    break;

                case eLoginState.GetAttendanceContinueInfo:
                    // Also passes the user's attendance event number, and always counts as
                    // success.
                    yield return StartCoroutine(_protocol.GetAttendanceContinueInfo(
                        Core.Singleton.Get<GameRegistry>().User.USN, Core.Singleton.Get<GameRegistry>().User.attendance_event_no,
                        (bSuccess) =>
                        {
                            OnProtocolComplete(true);
                        }
                    ));
                    break;

                case eLoginState.GetShopInfo:
                    // Store list for category 0. Its result is passed through, so a failure ends
                    // the login.
                    yield return StartCoroutine(_protocol.GetStoreList(
                        0,
                        (bSuccess) =>
                        {
                            OnProtocolComplete(bSuccess);
                        }
                    ));
                    break;

                case eLoginState.GetPopShopInfo:
                    // Popup shop items. A failure ends the login.
                    yield return StartCoroutine(_protocol.Load_Popup_ShopItems(
                        (bSuccess) =>
                        {
                            OnProtocolComplete(bSuccess);
                        }
                    ));
                    break;

                case eLoginState.GetDailyBuyInfo:
                    // Daily purchase info always counts as success.
                    yield return StartCoroutine(_protocol.GetDailyBuyInfo(
                        Core.Singleton.Get<GameRegistry>().User.USN,
                        (bSuccess) =>
                        {
                            OnProtocolComplete(true);
                        }
                    ));
                    break;

                case eLoginState.GetPlatformFriendInfo:
                    // Platform friend info. Its result is passed through, so a failure ends the
                    // login.
                    yield return StartCoroutine(Core.Presenter.Get<SFManager>().GetPlatformFriendInfo(
                        (bSuccess) =>
                        {
                            OnProtocolComplete(bSuccess);
                        }
                    ));
                    break;
                case eLoginState.GetActPlayInfo:
                    // Activity play info always counts as success.
                    yield return StartCoroutine(_protocol.GetActPlayInfo(
                         Core.Singleton.Get<GameRegistry>().User.USN,
                         (bSuccess) =>
                         {
                             OnProtocolComplete(true);
                         }
                     ));
                    break;
                case eLoginState.GetClanInfo:
                    {
                        // Clan details are requested only if fetching the clan name succeeded.
                        // Neither result stops the login, which always moves on.
                        bool isSuccess = false;
                        yield return StartCoroutine(_protocol.GetMyClanName(
                            (bSuccess) =>
                            {
                                isSuccess = bSuccess;
                            }
                        ));

                        if (isSuccess)
                        {
                            yield return StartCoroutine(_protocol.GetMyClanInfo(
                                (bSuccess) =>
                                {
                                    isSuccess = bSuccess;
                                }
                            ));
                        }

                        OnProtocolComplete(true);
                    }
                    break;
                case eLoginState.GetDispatchInfo:
                    {
                        // Dispatch troop list. Its result is passed through, so a failure ends the
                        // login through OnProtocolComplete.
                        bool isSuccess = false;
                        yield return StartCoroutine(_protocol.GetSendTroopList(
                            Core.Singleton.Get<GameRegistry>().User.USN,
                            (bSuccess) =>
                            {
                                isSuccess = bSuccess;
                            }
                        ));
                        OnProtocolComplete(isSuccess);
                    }
                    break;
                default:
                    // Any state without a case ends the login as a failure. The callback gets that
                    // state, not Error, and errLoginState is not set.
                    isProcComplete = true;
                    Debug.LogError("_ProcessLogin() State Error - eLoginState: " + _loginState.ToString());
                    onComplete(_loginState, false);
                    yield break;
            }
        }
    }
}
