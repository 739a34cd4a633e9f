/*
 * Base for the multiplayer lobby pages. It gives zero defaults for server game mode and team
 * player count, which subclasses may override. CheckEnableGameStart runs its checks in a fixed
 * order and stops at the first failure: lobby initialized, no escape penalty, game-mode rule,
 * equipped skills usable, equipment state clear. bShowMessage decides whether a failing check
 * shows its popup.
 */
using Assets.Scripts.Cores;
using Assets.Scripts.User;
using Assets.Scripts.Utility;

public abstract class MultiBase : LobbyPage
{
    public UnityEngine.GameObject objNewInvenMark;
    protected MultiBase()
    {
    }

    public virtual byte GetServerGameMode()
    {
        return 0;
    }

    public virtual byte GetTeamPlayerCount()
    {
        return 0;
    }

    public void UpdateNewMark()
    {
        if (objNewInvenMark != null)
        {
            // Shows the inventory new-mark from the lobby's upgrade check, and does nothing when
            // no mark object is assigned.
            objNewInvenMark.SetActive(LobbyUI.instance.InvenUpgradeCheck());
        }
    }

    public virtual void OnGameStart()
    {
    }

    protected bool CheckEnableGameStart(bool bShowMessage)
    {
        // Fails before the penalty check while the lobby is still initializing, and shows no
        // message.
        if (LobbyUI.instance.isInitLobby == false)
            return false;

        // 임무 실패 패널티
        if (Util.IsEscapePenaltyTime(bShowMessage))
            return false;

        if (!CheckEnableGameStart_GameMode(bShowMessage))
            return false;
        if (!CheckEquipSkillCanUse(bShowMessage))
            return false;

        if (!CheckEquipState(bShowMessage))
            return false;

        return true;
    }

    protected virtual bool CheckEnableGameStart_GameMode(bool bShowMessage)
    {
        // Sniper mode needs the master slot's equipped weapon to parse as a sniper type.
        if (Util.IsSniperModePlay())
        {
            LobbyPlayer player = Core.Singleton.Get<GameRegistry>().GetLobbyPlayer(UserSlotType.Master);
            EWeaponType weaponType = SFManager.ParseWeaponType(SFManager.GetItemtypeFromItemCode(player.EquipData.a_itemcode));

            if (weaponType != EWeaponType.Sniper)     // 저격모드에서 저격총이 장착이 안되어있으면 게임을 시작할 수 없습니다
            {
                if (bShowMessage)
                {
                    string message = Util.GetStringLanguageTable(9172);
                    GlobalUI.instance.PopUpClick(EPopUpMenu.POP_Message, message);
                }

                return false;
            }
        }

        return true;
    }

    bool CheckEquipSkillCanUse(bool bShowMessage)
    {
        // Skips the skill check when no PvP page or skill tab exists.
        if (MultiPvP.instance != null)
        {
            Skill_Tab skill = MultiPvP.instance.skillTab;
            if (skill != null)
            {
                if (!skill.IsEquipSkillCanUse())
                {
                    if (bShowMessage)
                    {
                        string message = Util.GetStringLanguageTable(9086);
                        GlobalUI.instance.PopUpClick(EPopUpMenu.POP_Message, message);
                    }

                    return false;
                }
            }
        }

        return true;
    }

    bool CheckEquipState(bool bShowMessage)
    {
        // Any state other than Clear blocks the start, and Util shows the matching error.
        ECEquipState checkState = Util.Check_MyEquipState();

        if (checkState != ECEquipState.Clear)
        {
            if (bShowMessage)
            {
                Util.ShowEquipStateErrorMessage(checkState);
            }
            return false;
        }

        return true;
    }

    public void OnClick_GameStart()
    {
        // Subclasses do the actual start in OnGameStart, which is empty in this base.
        OnGameStart();
    }

    public void OnClick_Inven(ELobbyPage pageEnum)
    {
        LobbyUI.instance.ChangeQueuePage(pageEnum);
    }
}
