/// <summary>
/// Page gateways: Origin is 0, then the letters A to G are 1 to 7.
/// </summary>
public enum EPageGateWay {
	Origin,
	A,
	B,
	C,
	D,
	E,
	F,
	G
}
