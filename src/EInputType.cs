/*
 * Two input kinds, Button (0) and Axis (1), marked Serializable.
 */
using System;

[Serializable]
public enum EInputType {
	Button,
	Axis
}
