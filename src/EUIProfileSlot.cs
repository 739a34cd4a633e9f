/*
 * Serializable profile slots: user, character and two mercenaries; None is 4.
 */
using System;

[Serializable]
public enum EUIProfileSlot
{
    User,
    Character,
    Mercenary1,
    Mercenary2,
    None
}
