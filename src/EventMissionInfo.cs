/*
 * Start and end dates of an event mission, stored by mission_Key in the registry.
 */
using System;

public class EventMissionInfo
{
	public DateTime startDate;
	public DateTime endDate;
}
