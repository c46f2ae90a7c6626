/*
 * Holds stats that Battle.Start copies into enemy slots 1 and 2, whatever the player picks. Speed
 * 15 gives about 23% evasion; Luck 4 a 25% chance of fourfold critical damage.
 */
using System;
using UnityEngine;

[Serializable]
public class Enemy1_Status : MonoBehaviour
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
	public static float Defense = 30;
	[NonSerialized]
	public static float Speed = 15;
	[NonSerialized]
	public static float Luck = 4;
	[NonSerialized]
	public static int numbers = 10;
	[NonSerialized]
	public static Vector3 setPosition;
	
	public virtual void Main()
	{
	}
}
