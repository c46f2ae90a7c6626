/*
 * Draws the icon texture in an 800 by 600 box and a button that loads scene index 1.
 */
using System;
using UnityEngine;

[Serializable]
public class title : MonoBehaviour
{
	public Texture2D icon;
	
	public virtual void OnGUI()
	{
		GUI.Box(new Rect(0, 0, 800, 600), icon);
		if (GUI.Button(new Rect(450, 450, 300, 100), "ここからスタート！"))
		{
			Application.LoadLevel(1);
		}
	}
	
	public virtual void Main()
	{
	}
	
	public title()
	{
	}
}
