// Stand-in for NGUI's UIGrid and UIScrollView: no drawing or dragging is rebuilt; positions are set.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public int maxPerLine = 0;

	public virtual void Reposition()
	{
		int i = 0;
		for (int c = 0; c < transform.childCount; c++)
		{
			Transform child = transform.GetChild(c);
			if (!child.gameObject.activeSelf) continue;
			int col = maxPerLine > 0 ? i % maxPerLine : i;
			int row = maxPerLine > 0 ? i / maxPerLine : 0;
			child.localPosition = new Vector3(col * cellWidth, -row * cellHeight, 0f);
			i++;
		}
	}
}

public class UIScrollView : MonoBehaviour
{
	public void ResetPosition()
	{
		transform.localPosition = new Vector3(0f, 0f, 0f);
	}
}
