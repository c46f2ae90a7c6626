/*
 * Draws a fixed label in the skin style and a button that loads scene index 1, with the same
 * layout as the lose screen.
 */
using System;
using UnityEngine;

[Serializable]
public class victory : MonoBehaviour
{
	public GUIStyle skin;
	
	public virtual void OnGUI()
	{
		GUI.Label(new Rect(250, 200, 300, 200), "勝利！！！", skin);
		if (GUI.Button(new Rect(600, 450, 150, 100), "撤退します"))
		{
			Application.LoadLevel(1);
		}
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
	
	public victory()
	{
	}
}
