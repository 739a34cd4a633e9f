/*
 * Lobby page that marks itself open on Awake and adds nothing to the base entry.
 */
using UnityEngine;
using Assets.Scripts.Cores;

public class MultiAct : LobbyPage
{
    public MultiAct()
    {
    }

    void Awake()
    {
        pageOpen = true;
    }

    #region EnterPage
    public override void EnterPage()
    {
        base.EnterPage();
    }
    #endregion
}
