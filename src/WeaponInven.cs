/*
 * Owned weapon record filled from weapon info rows: ids, experience, stars and expiry.
 */
using System;

public class WeaponInven
{
	public long isn;
	public string itemcode;
	public int exp;
	public int gun_star;
	public DateTime enddate;
}
