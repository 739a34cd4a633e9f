/*
 * An owned character: instance id, item code and expiry time; each lobby slot holds one.
 */
using System;

public class CharacterInven
{
	public long isn;
	public string itemcode;
	public DateTime enddate;
}
