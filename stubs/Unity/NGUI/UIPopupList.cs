// Stand-in for NGUI's UIPopupList, UIToggle and UISlider: no drawing is rebuilt; the host wires onChange and clicks.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
	public static UIPopupList current;
	public List<string> items = new List<string>();
	public List<Action> onChange = new List<Action>();
	public bool isOpen;
	string mValue;

	public string value
	{
		get { return mValue; }
		set
		{
			if (mValue == value) return;
			mValue = value;
			if (value == null) return;
			UIPopupList prev = current;
			current = this;
			try { foreach (Action a in onChange.ToArray()) a(); }
			finally { current = prev; }
		}
	}

	public void Clear() { items.Clear(); }
	public void AddItem(string text) { items.Add(text); }
	public virtual void Show() { isOpen = true; }
}

public class UIToggle : MonoBehaviour
{
	/// <summary>
	/// Setting value here only stores it, unlike NGUI's UIToggle, which also runs its onChange
	/// listeners.
	/// </summary>
	public bool value { get; set; }
}

public class UISlider : MonoBehaviour
{
	public float value { get; set; }
}
