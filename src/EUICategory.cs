/// <summary>
/// UI categories Common, Local and WebView; Count is 3 and None is 4.
/// </summary>
public enum EUICategory {
    Common,
    Local,
    WebView,
    Count,
    None
}
