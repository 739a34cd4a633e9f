/// <summary>
/// Web view pages, from Terms (0) to None (8).
/// </summary>
public enum EPopWebView {
    Terms,
    Event,
    Notice,
    Exit,
    Customer,
    Cancel_SubScription,
    NoticeBoard,
    Review,
    None
}
