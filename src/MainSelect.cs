/*
 * Runs the lineup screen: for each of six positions a one-row grid of six options writes the
 * chosen index into the static selGridInts, which Battle.Start later shares as its player order. A
 * button loads scene index 2, and further labels draw a five-row star chart.
 */
using System;
using UnityEngine;

[Serializable]
public class MainSelect : MonoBehaviour
{
	/// <summary>
	/// Being static, the picks persist across the scene load; entries start at 0, so an untouched
	/// row keeps the first option.
	/// </summary>
	[NonSerialized]
	public static int[] selGridInts = new int[6];
	public string[] selStrings = new string[]{"ちょう", "かに", "しか", "かも", "さかな", "へび"};
	public Battle sendData;
	
	public virtual void OnGUI()
	{
		for (int i = 0; i < 6; i++)
		{
			GUI.Label(new Rect(10, 10 + 30 * i, 100, 20), (i + 1) + "匹目");
			selGridInts[i] = GUI.SelectionGrid(new Rect(100, 10 + 30 * i, 400, 20), selGridInts[i], selStrings, 6);
		}
		// Full-width spaces pad the row headings so the first column of stars lines up with the
		// columns drawn beside it.
		GUI.Label(new Rect(10, 380, 600, 1600), "体力\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000★\n攻撃\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000★\n防御\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000★★\n回避\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000★★★★\n運\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000★★★★★");
		GUI.Label(new Rect(270, 380, 600, 160), "★★\n★★★★\n★★★★\n★\n★★");
		GUI.Label(new Rect(370, 380, 600, 160), "★★\n★★\n★★★\n★★\n★★★★");
		GUI.Label(new Rect(470, 380, 600, 160), "★\n★★★\n★★★★\n★★★★\n★");
		GUI.Label(new Rect(570, 380, 600, 160), "★★★\n★★\n★★\n★★★\n★★★");
		GUI.Label(new Rect(670, 380, 600, 160), "★★★★\n★★\n★★\n★★\n★★★");
		if (GUI.Button(new Rect(550, 500, 200, 90), "戦闘開始！"))
		{
			Application.LoadLevel(2);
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
		sendData = (Battle)GetComponent(typeof(Battle));
	}
	
	public MainSelect()
	{
	}
}
