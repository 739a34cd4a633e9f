/*
 * Start and end dates of one attendance event, stored by event number in the registry.
 */
using System;

public class AttendanceInfo
{
	public DateTime startdate;
	public DateTime enddate;
}
