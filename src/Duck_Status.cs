/*
 * Holds Duck stats as statics that Battle.Start copies into a slot picked with index 3. Speed 25
 * gives about 39% evasion; Luck 3 a 19% chance of threefold critical damage.
 */
using System;
using UnityEngine;

[Serializable]
public class Duck_Status : MonoBehaviour
{
	[NonSerialized]
	public static int pX;
	[NonSerialized]
	public static int pY;
	[NonSerialized]
	public static int pZ;
	[NonSerialized]
	public static int HP = 50;
	[NonSerialized]
	public static int MHP = 50;
	[NonSerialized]
	public static float Attack = 70;
	[NonSerialized]
	public static float Defense = 40;
	[NonSerialized]
	public static float Speed = 25;
	[NonSerialized]
	public static float Luck = 3;
	[NonSerialized]
	public static int numbers = 3;
	[NonSerialized]
	public static Vector3 setPosition;
	
	public virtual void Main()
	{
	}
}
