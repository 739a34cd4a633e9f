/*
 * Weak point groups. None is 0, so an unset field reads as None; Group_1 to Group_5 follow.
 */
using System;

[Serializable]
public enum EWeakGroup {
	None,
	Group_1,
	Group_2,
	Group_3,
	Group_4,
	Group_5
}
