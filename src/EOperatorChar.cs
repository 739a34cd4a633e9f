/// <summary>
/// Two operator characters: Female is 0 and Male is 1.
/// </summary>
public enum EOperatorChar {
    Female,
    Male   
}
