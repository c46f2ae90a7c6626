/*
 * Holds Fish stats as statics that Battle.Start copies into a slot picked with index 4. Speed 20
 * gives about 31% evasion; Luck 5 a 31% chance of fivefold critical damage.
 */
using System;
using UnityEngine;

[Serializable]
public class Fish_Status : MonoBehaviour
{
	[NonSerialized]
	public static int pX;
	[NonSerialized]
	public static int pY;
	[NonSerialized]
	public static int pZ;
	[NonSerialized]
	public static int HP = 70;
	[NonSerialized]
	public static int MHP = 70;
	[NonSerialized]
	public static float Attack = 60;
	[NonSerialized]
	public static float Defense = 30;
	[NonSerialized]
	public static float Speed = 20;
	[NonSerialized]
	public static float Luck = 5;
	[NonSerialized]
	public static int numbers = 4;
	[NonSerialized]
	public static Vector3 setPosition;
	
	public virtual void Main()
	{
	}
}
