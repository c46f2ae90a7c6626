/*
 * Holds Deer stats as statics that Battle.Start copies into a slot picked with index 2. Speed 15
 * gives about 23% evasion; Luck 6 a 37.5% chance of sixfold critical damage.
 */
using System;
using UnityEngine;

[Serializable]
public class Deer_Status : MonoBehaviour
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
	public static float Attack = 60;
	[NonSerialized]
	public static float Defense = 35;
	[NonSerialized]
	public static float Speed = 15;
	[NonSerialized]
	public static float Luck = 6;
	[NonSerialized]
	public static int numbers = 2;
	[NonSerialized]
	public static Vector3 setPosition;
	
	public virtual void Main()
	{
	}
}
