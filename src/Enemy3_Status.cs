/*
 * Holds stats that Battle.Start copies into enemy slot 0, whatever the player picks. Speed 30
 * gives about 47% evasion; Luck 7 a 44% chance of sevenfold critical damage.
 */
using System;
using UnityEngine;

[Serializable]
public class Enemy3_Status : MonoBehaviour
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
	public static float Attack = 90;
	[NonSerialized]
	public static float Defense = 25;
	[NonSerialized]
	public static float Speed = 30;
	[NonSerialized]
	public static float Luck = 7;
	[NonSerialized]
	public static int numbers = 12;
	[NonSerialized]
	public static Vector3 setPosition;
	
	public virtual void Main()
	{
	}
}
