/*
 * Holds stats that Battle.Start copies into enemy slots 3 to 5, whatever the player picks. Speed
 * 25 gives about 39% evasion; Luck 6 a 37.5% chance of sixfold critical damage.
 */
using System;
using UnityEngine;

[Serializable]
public class Enemy2_Status : MonoBehaviour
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
	public static float Attack = 80;
	[NonSerialized]
	public static float Defense = 40;
	[NonSerialized]
	public static float Speed = 25;
	[NonSerialized]
	public static float Luck = 6;
	[NonSerialized]
	public static int numbers = 11;
	[NonSerialized]
	public static Vector3 setPosition;
	
	public virtual void Main()
	{
	}
}
