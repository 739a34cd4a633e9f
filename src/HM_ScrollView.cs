/*
 * RegisterValues must be called before Init. Init has onCreate add any missing rows and draws from
 * offset zero. RefreshForScroll turns a horizontal offset into the first data index and passes the
 * visible rows to onDraw.
 */
using System;
using UnityEngine;

// A pooled list: only the rows the view can show exist, and they are redrawn with the data
// indexes under the scroll position.
public class HM_ScrollView : MonoBehaviour
{
	public float newScrollPos;
	public int poolSize = 5;

	HM_ScrollGrid grid;
	Action<HM_ScrollGrid, int> onCreate;
	Action<HM_ScrollGrid, poolingInfo[]> onDraw;
	int dataCount;

	public void RegisterValues(HM_ScrollGrid grid, Action<HM_ScrollGrid, int> onCreate, Action<HM_ScrollGrid, poolingInfo[]> onDraw)
	{
		this.grid = grid;
		this.onCreate = onCreate;
		this.onDraw = onDraw;
	}

	public void Init(int count)
	{
		dataCount = count;
		int missing = Math.Min(count, poolSize) - grid.transform.childCount;
		if (missing > 0)
			onCreate(grid, missing);
		RefreshForScroll(0f, 0f);
	}

	public void RefreshForScroll(float x, float y)
	{
		int rows = Math.Min(dataCount, poolSize);
		// Only x is used; with cellWidth 100, x 250, dataCount 10 and poolSize 5, first is 2 and
		// newScrollPos is 200.
		int first = Math.Clamp((int)(x / grid.cellWidth), 0, dataCount - rows);
		newScrollPos = first * grid.cellWidth;
		poolingInfo[] drawInfo = new poolingInfo[rows];
		for (int i = 0; i < grid.transform.childCount; ++i)
		{
			GameObject row = grid.transform.GetChild(i).gameObject;
			// Rows past the data count are hidden and left out of drawInfo.
			row.SetActive(i < rows);
			if (i < rows)
				drawInfo[i] = new poolingInfo { uiObj = row, dataIndex = first + i };
		}
		onDraw(grid, drawInfo);
	}
}
