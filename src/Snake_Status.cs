/*
 * Holds Snake stats as statics that Battle.Start copies into a slot picked with index 5. Speed 15
 * gives about 23% evasion; Luck 5 a 31% chance of fivefold critical damage.
 */
using System;
using UnityEngine;

[Serializable]
public class Snake_Status : MonoBehaviour
{
	[NonSerialized]
	public static int pX;
	[NonSerialized]
	public static int pY;
	[NonSerialized]
	public static int pZ;
	[NonSerialized]
	public static int HP = 80;
	[NonSerialized]
	public static int MHP = 80;
	[NonSerialized]
	public static float Attack = 60;
	[NonSerialized]
	public static float Defense = 30;
	[NonSerialized]
	public static float Speed = 15;
	[NonSerialized]
	public static float Luck = 5;
	[NonSerialized]
	public static int numbers = 5;
	[NonSerialized]
	public static Vector3 setPosition;
	
	public virtual void Main()
	{
	}
}
