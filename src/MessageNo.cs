/// <summary>
/// Message identifiers. PleaseCheckTheNetwork pins 10000 and every following member counts up from
/// it. WithdrawalCancel (40) and MessageMax (41) sit far below that range. So MessageMax is not an
/// upper bound, and a check such as value &lt; MessageMax would exclude every member from 10000 up,
/// UnlockResourceDown (10091) included.
/// </summary>
public enum MessageNo
{
    PleaseCheckTheNetwork = 10000,

    BillingInitError,
    SigninOtherDevice,
    ComingSoon,

    ConnectionFailure,
    RestartGame,
    PleaseWait,
    QuitGame,
    LoadingPurchaseInfo,
    ThisDeviceDoesNotSupport,
    URL_RequestFailed,

    AreYouWantToSignOut,
    Canceled,

    UserDataDeletedAt,
    MustEnterUSN,

    NetworkError,
    ResponseTimeOut,
    AttemptToReconnect,
    GoogleInventoryUpdateFailed,
    ConnectionLost,
    PatchFailed,
    WaitWithdrawal,

    WantToCancel,
    LoginFailed,
    MustSigninGooglePlay,
    WithdrawalCanceled,
    WithdrawalCancelFailed,
    UnstableConnectionWithServer,
    GoToTheLobby,
    LobbyServerConnectionFailed,
    CantReceiveWhispers,
    OfflineOrPlayingGame,
    PlayingGame,
    WithdrawalComplete,
    WithdrawalFailure,
    SignoutSuccessful,
    CantUseUnityEditor,


    AccountsSameTypeCantLinked,
    AccountLinkSuccessful,
    AccountLinkFailure,
    AlreadyLinkOtherAccount,
    PleaseTryAgain,
    LoadUserInfoFailure,
    LoadSuccessful,
    LoadFailure,
    NowLoading,
    DataDeleted7day,
    AccountAlreadyContainsUserInfo,
    Nickname,
    Level,
    ImportAccountInformation,
    /// <summary>
    /// Pinned to 10091, which leaves a gap after ImportAccountInformation (10050).
    /// </summary>
    UnlockResourceDown = 10091,

    WithdrawalCancel = 40,
    MessageMax = 41,
}
