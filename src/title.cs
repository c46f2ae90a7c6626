using System;
using UnityEngine;

[Serializable]
public class title : MonoBehaviour
{
	public Texture2D icon;
	
	/// <summary>
	/// The box covers an 800 by 600 area. Layout assumes that screen size.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.Box(new Rect((float)0, (float)0, (float)800, (float)600), icon);
		if (GUI.Button(new Rect((float)450, (float)450, (float)300, (float)100), "ここからスタート！"))
		{
			// Scene 1 is where the line-up is picked.
			Application.LoadLevel(1);
		}
		return;
	}
	
	public virtual void Main()
	{
	}
	
	public title()
	{
	}
}
