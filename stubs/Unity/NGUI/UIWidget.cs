// Stand-in for NGUI's widgets: no drawing is rebuilt; the values are kept.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
}

public class UILabel : UIWidget
{
	public string text { get; set; }
}

public class UISprite : UIWidget
{
	public string spriteName { get; set; }
	public float fillAmount { get; set; } = 1f;
}
