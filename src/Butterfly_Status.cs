/*
 * Holds Butterfly stats as statics that Battle.Start copies into a slot picked with index 0. Speed
 * 25 gives about 39% evasion; Luck 7 a 44% chance of sevenfold critical damage.
 */
using System;
using UnityEngine;

[Serializable]
public class Butterfly_Status : MonoBehaviour
{
	[NonSerialized]
	public static int numbers = 0;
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
	public static float Attack = 50;
	[NonSerialized]
	public static float Defense = 30;
	[NonSerialized]
	public static float Speed = 25;
	[NonSerialized]
	public static float Luck = 7;
	[NonSerialized]
	public static Vector3 setPosition;
	
	public virtual void Main()
	{
	}
}
