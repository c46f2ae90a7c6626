/*
 * Holds Club stats as statics that Battle.Start copies into a slot picked with index 1. Speed 10
 * gives about 16% evasion; Luck 4 a 25% chance of fourfold critical damage.
 */
using System;
using UnityEngine;

[Serializable]
public class Club_Status : MonoBehaviour
{
	[NonSerialized]
	public static int pX;
	[NonSerialized]
	public static int pY;
	[NonSerialized]
	public static int pZ;
	[NonSerialized]
	public static int HP = 60;
	[NonSerialized]
	public static int MHP = 60;
	[NonSerialized]
	public static float Attack = 80;
	[NonSerialized]
	public static float Defense = 40;
	[NonSerialized]
	public static float Speed = 10;
	[NonSerialized]
	public static float Luck = 4;
	[NonSerialized]
	public static int numbers = 1;
	[NonSerialized]
	public static Vector3 setPosition;
	
	public virtual void Main()
	{
	}
}
