// Stand-in for NGUI's UIGrid and UIScrollView: no drawing or dragging is rebuilt; positions are set.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;

	public virtual void Reposition()
	{
		int i = 0;
		for (int c = 0; c < transform.childCount; c++)
		{
			Transform child = transform.GetChild(c);
			if (!child.gameObject.activeSelf) continue;
			child.localPosition = new Vector3(i * cellWidth, 0f, 0f);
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
