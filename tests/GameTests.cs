/*
 * Drives the game's scripts frame by frame through EnginePlayer. Each test loads a scene by
 * number, sets GUI.click or Time.deltaTime, calls RunFrame, and then reads the static fields of
 * Battle and MainSelect. The scene number moves from 0 to 1 to 2, then to 3 or 4, and back to 1.
 * Each test writes whatever state it later reads, because nothing resets between tests.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// The click position is stored first and then one frame runs, so the script handles the click
	/// within that frame.
	/// </summary>
	private static void Click(float x, float y)
	{
		GUI.click = new Vector3(x, y, 0);
		EnginePlayer.RunFrame();
	}
	
	/// <summary>
	/// The picks must be in MainSelect.selGridInts before scene 2 loads, because the slot stats
	/// checked later follow them.
	/// </summary>
	private static Battle LoadBattle(params int[] picks)
	{
		MainSelect.selGridInts = picks;
		EnginePlayer.LoadScene(2);
		return (Battle)EnginePlayer.script;
	}
	
	/// <summary>
	/// Reads the six stats as static fields in the same order Slot uses, so the two arrays compare
	/// position by position.
	/// </summary>
	private static float[] Stats(Type status)
	{
		List<float> stats = new List<float>();
		foreach (string name in new string[]{"HP", "MHP", "Attack", "Defense", "Speed", "Luck"})
		{
			stats.Add(Convert.ToSingle(status.GetField(name).GetValue(null)));
		}
		return stats.ToArray();
	}
	
	/// <summary>
	/// Takes index i across the parallel Battle arrays and widens the int HP values to float.
	/// </summary>
	private static float[] Slot(int[] hps, int[] mhps, float[] attacks, float[] defenses, float[] speeds, float[] lucks, int i)
	{
		return new float[]{hps[i], mhps[i], attacks[i], defenses[i], speeds[i], lucks[i]};
	}
	
	[Fact]
	public void TitleStartButtonOpensTheLineUp()
	{
		EnginePlayer.LoadScene(0);
		// A click away from the start button must leave the scene at 0.
		Click(100, 100);
		Assert.Equal(0, EnginePlayer.scene);
		Click(600, 500);
		Assert.Equal(1, EnginePlayer.scene);
	}
	
	[Fact]
	public void LineUpClicksPickAnimalsAndStartTheBattle()
	{
		MainSelect.selGridInts = new int[6];
		EnginePlayer.LoadScene(1);
		Click(170, 20);
		Click(470, 110);
		Click(400, 170);
		// The three clicks change only slots 0, 3 and 5.
		Assert.Equal(new int[]{1, 0, 0, 5, 0, 4}, MainSelect.selGridInts);
		Click(650, 545);
		Assert.Equal(2, EnginePlayer.scene);
	}
	
	[Fact]
	public void BattleFillsTheSlotsThenRunsToVictoryOrDefeat()
	{
		LoadBattle(5, 4, 3, 2, 1, 0);
		// Picks 5 down to 0 give these status types in slot order, and the enemies get a fixed
		// line-up.
		Type[] animals = new Type[]{typeof(Snake_Status), typeof(Fish_Status), typeof(Duck_Status), typeof(Deer_Status), typeof(Club_Status), typeof(Butterfly_Status)};
		Type[] enemies = new Type[]{typeof(Enemy3_Status), typeof(Enemy1_Status), typeof(Enemy1_Status), typeof(Enemy2_Status), typeof(Enemy2_Status), typeof(Enemy2_Status)};
		for (int i = 0; i < 6; i++)
		{
			Assert.Equal(Stats(animals[i]), Slot(Battle.playerHPs, Battle.playerMHPs, Battle.playerAttacks, Battle.playerDefenses, Battle.playerSpeeds, Battle.playerLucks, i));
			Assert.Equal(Stats(enemies[i]), Slot(Battle.enemyHPs, Battle.enemyMHPs, Battle.enemyAttacks, Battle.enemyDefenses, Battle.enemySpeeds, Battle.enemyLucks, i));
		}
		Time.deltaTime = 0.25f;
		// The cap of 10000 frames at 0.25 s each ends the loop even if neither side falls.
		for (int frame = 0; frame < 10000 && EnginePlayer.scene == 2; frame++)
		{
			EnginePlayer.RunFrame();
		}
		// Each end scene must agree with which side has every HP at zero.
		Assert.Equal(EnginePlayer.scene == 3, Array.TrueForAll(Battle.enemyHPs, hp => hp == 0));
		Assert.Equal(EnginePlayer.scene == 4, Array.TrueForAll(Battle.playerHPs, hp => hp == 0));
		Assert.NotEqual(2, EnginePlayer.scene);
	}
	
	[Theory]
	[InlineData(3)]
	[InlineData(4)]
	public void VictoryAndDefeatRetreatToTheLineUp(int scene)
	{
		EnginePlayer.LoadScene(scene);
		Click(675, 500);
		Assert.Equal(1, EnginePlayer.scene);
	}
	
	[Theory]
	[InlineData(0f, 0f, " -16", 84)]
	[InlineData(16f, 0f, "Critical\n -266", 0)]
	[InlineData(0f, 64f, "回避 -0", 100)]
	public void HitCriticalAndDodge(float luck, float speed, string message, int hp)
	{
		// Attacker, target range and stats are fixed so only luck and speed differ between cases:
		// 16 damage leaves 84, a critical leaves 0 rather than a negative HP, and a dodge takes
		// none.
		Battle battle = LoadBattle(0, 0, 0, 0, 0, 0);
		battle.pAttackNum = 0;
		battle.start = 0;
		battle.end = 1;
		Battle.playerAttacks[0] = 50;
		Battle.playerLucks[0] = luck;
		Battle.enemyDefenses[0] = 30;
		Battle.enemySpeeds[0] = speed;
		Battle.enemyHPs[0] = 100;
		battle.caluc_PDamage();
		Assert.Equal(message, battle.message);
		Assert.Equal(hp, Battle.enemyHPs[0]);
	}
	
	[Fact]
	public void TargetSkipsFallenSlotsAndWrapsFromFiveToZero()
	{
		Battle battle = LoadBattle(0, 0, 0, 0, 0, 0);
		battle.start = 4;
		battle.end = 5;
		// Slots 2 to 5 have fallen, so with start 4 the target must wrap to slot 0 and leave slot
		// 1 at 50.
		Battle.enemyHPs = new int[]{50, 50, 0, 0, 0, 0};
		Battle.playerHPs = new int[]{50, 50, 0, 0, 0, 0};
		Battle.enemySpeeds[0] = Battle.playerSpeeds[0] = 0;
		battle.caluc_PDamage();
		battle.caluc_EDamage();
		Assert.Equal(0, battle.rand);
		Assert.True(Battle.enemyHPs[0] < 50 && Battle.playerHPs[0] < 50);
		Assert.Equal(new int[]{50, 50}, new int[]{Battle.enemyHPs[1], Battle.playerHPs[1]});
	}
	
	[Fact]
	public void TurnsComeFourSecondsApartUntilAUnitFallsThenTwo()
	{
		Battle battle = LoadBattle(0, 0, 0, 0, 0, 0);
		battle.start = 0;
		battle.end = 1;
		Battle.enemyAttackOrders = new int[]{1, 2, 3, 4, 5, 0};
		for (int i = 0; i < 6; i++)
		{
			Battle.playerHPs[i] = Battle.enemyHPs[i] = 1000;
			Battle.playerAttacks[i] = Battle.enemyAttacks[i] = 10;
			Battle.playerDefenses[i] = Battle.enemyDefenses[i] = 100;
			Battle.playerSpeeds[i] = Battle.enemySpeeds[i] = Battle.playerLucks[i] = Battle.enemyLucks[i] = 0;
		}
		// Each hit deals 1, so enemy 0, every player hit's target, falls on the third player turn.
		Battle.enemyHPs[0] = 3;
		List<int> playerTurns = new List<int>();
		List<int> enemyTurns = new List<int>();
		Time.deltaTime = 0.25f;
		// 68 frames at 0.25 s each cover 17 seconds, and b is recorded whenever num or eNum
		// changes.
		for (int frame = 0; frame < 68; frame++)
		{
			int num = battle.num;
			int eNum = battle.eNum;
			EnginePlayer.RunFrame();
			if (battle.num != num)
			{
				playerTurns.Add(battle.b);
			}
			if (battle.eNum != eNum)
			{
				enemyTurns.Add(battle.b);
			}
		}
		Assert.Equal(new int[]{2, 6, 10, 14, 16}, playerTurns);
		// The enemy keeps to the seconds between, so it never wipes a player strike's message in its frame.
		Assert.Equal(new int[]{4, 8, 12, 15, 17}, enemyTurns);
	}
}
