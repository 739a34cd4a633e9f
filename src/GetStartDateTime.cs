/*
 * A callback returning a start DateTime, or null when it has none.
 */
using System;

public delegate DateTime? GetStartDateTime();
