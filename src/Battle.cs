/*
 * Runs a six-versus-six automatic battle. Start copies the six picks from the selection screen's
 * shared array into parallel static stat arrays, spawns a prefab per slot, sets a fixed enemy
 * lineup and shuffles both attack orders. Update then alternates player and enemy turns on
 * whole-second ticks of a timer, and each turn calls caluc_PDamage or caluc_EDamage. Those pick a
 * living target, roll evasion and critical hits, subtract HP and load scene 3 or 4 once one side
 * is wiped out. OnGUI redraws HP totals, the latest hit text and turn markers every frame from the
 * same fields.
 */
using System;
using UnityEngine;

[Serializable]
public class Battle : MonoBehaviour
{
	[NonSerialized]
	public static int damage;
	[NonSerialized]
	public static int[] playerOrder = new int[6];
	public GameObject projectile1;
	public GameObject projectile2;
	public GameObject projectile3;
	public GameObject projectile4;
	public GameObject projectile5;
	public GameObject projectile6;
	public GameObject projectile7;
	public GameObject projectile8;
	public GameObject projectile9;
	public GameObject[] players;
	[NonSerialized]
	public static GameObject[] objects = new GameObject[6];
	/// <summary>
	/// Both OnGUI and Start use i as their loop counter, since it is a field and not a local.
	/// </summary>
	public int i = 0;
	public int j = 0;
	[NonSerialized]
	public static int[] playerHPs = new int[6];
	[NonSerialized]
	public static int[] playerMHPs = new int[6];
	[NonSerialized]
	public static float[] playerAttacks = new float[6];
	[NonSerialized]
	public static float[] playerDefenses = new float[6];
	[NonSerialized]
	public static float[] playerSpeeds = new float[6];
	[NonSerialized]
	public static float[] playerLucks = new float[6];
	private float timer = 0;
	/// <summary>
	/// Holds the latest target slot; OnGUI uses it as the row for both hit messages and the defense
	/// marker.
	/// </summary>
	public int rand = 0;
	/// <summary>
	/// Bounds for the int overload of Random.Range, which excludes the maximum, so 0 and 6 give
	/// slots 0 to 5.
	/// </summary>
	public int start = 0;
	public int end = 0;
	[NonSerialized]
	public static int[] playerAttackOrders = new int[]{0, 1, 2, 3, 4, 5};
	[NonSerialized]
	public static GameObject[] enemys1 = new GameObject[6];
	[NonSerialized]
	public static GameObject[] enemys2 = new GameObject[6];
	[NonSerialized]
	public static GameObject[] enemys3 = new GameObject[6];
	[NonSerialized]
	public static int[] enemyHPs = new int[6];
	[NonSerialized]
	public static int[] enemyMHPs = new int[6];
	[NonSerialized]
	public static float[] enemyAttacks = new float[6];
	[NonSerialized]
	public static float[] enemyDefenses = new float[6];
	[NonSerialized]
	public static float[] enemySpeeds = new float[6];
	[NonSerialized]
	public static float[] enemyLucks = new float[6];
	[NonSerialized]
	public static int[] enemyAttackOrders = new int[]{0, 1, 2, 3, 4, 5};
	public GUIStyle skin;
	public GUIStyle skin2;
	/// <summary>
	/// message collects the text of the player's latest attack and message2 that of the enemy's;
	/// each is cleared only when the opposite side's turn begins, so it stays on screen until then.
	/// </summary>
	public string message = string.Empty;
	public string message2 = string.Empty;
	public string pAttackMessage = "●";
	public string pDefenseMessage = "●";
	public string eAttackMessage = "●";
	public string eDefenseMessage = "●";
	public bool pACheck = false;
	public bool pDCheck = false;
	public bool eACheck = false;
	public bool eDCheck = false;
	public GUIStyle skin3;
	public GUIStyle skin4;
	public MainSelect sendData;
	public Butterfly_Status butterflyData;
	public Club_Status clubData;
	public Deer_Status deerData;
	public Duck_Status duckData;
	public Fish_Status fishData;
	public Snake_Status snakeData;
	public Enemy1_Status enemy1Data;
	public Enemy2_Status enemy2Data;
	public Enemy3_Status enemy3Data;
	public int b;
	public int c;
	/// <summary>
	/// Whole-second marks at which the next player turn and the next enemy turn fire, compared with
	/// the ceiling of the timer; starting at 2 and 4 puts the player first.
	/// </summary>
	public int wait = 2;
	public int wait2 = 4;
	public int pAttackNum = 0;
	public int eAttackNum = 0;
	public int num = 0;
	public int eNum = 0;
	public float r = 0;
	/// <summary>
	/// Each side fires plus / 2 seconds after the other; a knockout or six player turns drop it
	/// from 4 to 2, halving that gap.
	/// </summary>
	public int plus = 4;
	
	public virtual void OnGUI()
	{
		// Rows are 93 pixels apart, so slot i of either side draws at y 30 + 93i, players on the
		// left and enemies on the right.
		for (i = 0; i < 6; i++)
		{
			GUI.Label(new Rect(125, 30 + 93 * i, 100, 20), playerHPs[i] + " / " + playerMHPs[i], skin);
		}
		for (i = 0; i < 6; i++)
		{
			GUI.Label(new Rect(575, 30 + 93 * i, 100, 20), enemyHPs[i] + " / " + enemyMHPs[i], skin);
		}
		GUI.Label(new Rect(200, 30 + 93 * rand, 100, 20), message2, skin2);
		GUI.Label(new Rect(470, 30 + 93 * rand, 100, 20), message, skin2);
		// The attack marker sits on the attacker's row and the defense marker on the target's;
		// Update switches which pair shows at each turn.
		if (pACheck)
		{
			GUI.Label(new Rect(15, 27 + 93 * pAttackNum, 100, 20), pAttackMessage, skin3);
		}
		if (pDCheck)
		{
			GUI.Label(new Rect(15, 27 + 93 * rand, 100, 20), pDefenseMessage, skin4);
		}
		if (eACheck)
		{
			GUI.Label(new Rect(775, 27 + 93 * eAttackNum, 100, 20), eAttackMessage, skin3);
		}
		if (eDCheck)
		{
			GUI.Label(new Rect(775, 27 + 93 * rand, 100, 20), eDefenseMessage, skin4);
		}
	}
	
	public virtual void Start()
	{
		// Its values 0 to 5 are matched below against the numbers field of each player status
		// class.
		playerOrder = MainSelect.selGridInts;
		// The for-iterator runs after the body, so the instance created in the body is then placed
		// at x 1050, z 960 + 15i.
		for (i = 0; i < 6; objects[i].transform.position = new Vector3(1050, 10f, 960 + 15 * i), i++)
		{
			// Stats are copied into slot i, so later changes to the class statics do not reach a
			// battle already started.
			if (playerOrder[i] == Butterfly_Status.numbers)
			{
				objects[i] = (GameObject)UnityEngine.Object.Instantiate(projectile1, transform.position, transform.rotation);
				playerHPs[i] = Butterfly_Status.HP;
				playerMHPs[i] = Butterfly_Status.MHP;
				playerAttacks[i] = Butterfly_Status.Attack;
				playerDefenses[i] = Butterfly_Status.Defense;
				playerSpeeds[i] = Butterfly_Status.Speed;
				playerLucks[i] = Butterfly_Status.Luck;
			}
			else
			{
				if (playerOrder[i] == Club_Status.numbers)
				{
					objects[i] = (GameObject)UnityEngine.Object.Instantiate(projectile2, transform.position, transform.rotation);
					playerHPs[i] = Club_Status.HP;
					playerMHPs[i] = Club_Status.MHP;
					playerAttacks[i] = Club_Status.Attack;
					playerDefenses[i] = Club_Status.Defense;
					playerSpeeds[i] = Club_Status.Speed;
					playerLucks[i] = Club_Status.Luck;
				}
				else
				{
					if (playerOrder[i] == Deer_Status.numbers)
					{
						objects[i] = (GameObject)UnityEngine.Object.Instantiate(projectile3, transform.position, transform.rotation);
						playerHPs[i] = Deer_Status.HP;
						playerMHPs[i] = Deer_Status.MHP;
						playerAttacks[i] = Deer_Status.Attack;
						playerDefenses[i] = Deer_Status.Defense;
						playerSpeeds[i] = Deer_Status.Speed;
						playerLucks[i] = Deer_Status.Luck;
					}
					else
					{
						if (playerOrder[i] == Duck_Status.numbers)
						{
							objects[i] = (GameObject)UnityEngine.Object.Instantiate(projectile4, transform.position, transform.rotation);
							playerHPs[i] = Duck_Status.HP;
							playerMHPs[i] = Duck_Status.MHP;
							playerAttacks[i] = Duck_Status.Attack;
							playerDefenses[i] = Duck_Status.Defense;
							playerSpeeds[i] = Duck_Status.Speed;
							playerLucks[i] = Duck_Status.Luck;
						}
						else
						{
							if (playerOrder[i] == Fish_Status.numbers)
							{
								objects[i] = (GameObject)UnityEngine.Object.Instantiate(projectile5, transform.position, transform.rotation);
								playerHPs[i] = Fish_Status.HP;
								playerMHPs[i] = Fish_Status.MHP;
								playerAttacks[i] = Fish_Status.Attack;
								playerDefenses[i] = Fish_Status.Defense;
								playerSpeeds[i] = Fish_Status.Speed;
								playerLucks[i] = Fish_Status.Luck;
							}
							else
							{
								if (playerOrder[i] == Snake_Status.numbers)
								{
									objects[i] = (GameObject)UnityEngine.Object.Instantiate(projectile6, transform.position, transform.rotation);
									playerHPs[i] = Snake_Status.HP;
									playerMHPs[i] = Snake_Status.MHP;
									playerAttacks[i] = Snake_Status.Attack;
									playerDefenses[i] = Snake_Status.Defense;
									playerSpeeds[i] = Snake_Status.Speed;
									playerLucks[i] = Snake_Status.Luck;
								}
							}
						}
					}
				}
			}
		}
		// The enemy lineup is fixed: slot 0 uses projectile9 with Enemy3 stats, slots 1 and 2
		// projectile7 with Enemy1, slots 3 to 5 projectile8 with Enemy2; stats and position are
		// set in the iterator after instantiation.
		for (i = 0; i < 1; enemys1[i].transform.position = new Vector3(950, 10f, 960 + 15 * i), enemyHPs[i] = Enemy3_Status.HP, enemyMHPs[i] = Enemy3_Status.MHP, enemyAttacks[i] = Enemy3_Status.Attack, enemyDefenses[i] = Enemy3_Status.Defense, enemySpeeds[i] = Enemy3_Status.Speed, enemyLucks[i] = Enemy3_Status.Luck, i++)
		{
			enemys1[i] = (GameObject)UnityEngine.Object.Instantiate(projectile9, transform.position, transform.rotation);
		}
		for (i = 1; i < 3; enemys1[i].transform.position = new Vector3(950, 10f, 960 + 15 * i), enemyHPs[i] = Enemy1_Status.HP, enemyMHPs[i] = Enemy1_Status.MHP, enemyAttacks[i] = Enemy1_Status.Attack, enemyDefenses[i] = Enemy1_Status.Defense, enemySpeeds[i] = Enemy1_Status.Speed, enemyLucks[i] = Enemy1_Status.Luck, i++)
		{
			enemys1[i] = (GameObject)UnityEngine.Object.Instantiate(projectile7, transform.position, transform.rotation);
		}
		for (i = 3; i < 6; enemys1[i].transform.position = new Vector3(950, 10f, 960 + 15 * i), enemyHPs[i] = Enemy2_Status.HP, enemyMHPs[i] = Enemy2_Status.MHP, enemyAttacks[i] = Enemy2_Status.Attack, enemyDefenses[i] = Enemy2_Status.Defense, enemySpeeds[i] = Enemy2_Status.Speed, enemyLucks[i] = Enemy2_Status.Luck, i++)
		{
			enemys1[i] = (GameObject)UnityEngine.Object.Instantiate(projectile8, transform.position, transform.rotation);
		}
		timer = 0;
		start = 0;
		end = 6;
		int e, f;
		// Thirty swaps of position 0 with a randomly drawn position permute the order while
		// keeping each slot exactly once; the body draws rand and the iterator swaps. The last
		// draw stays in rand and sets the marker row until the first attack.
		for (i = 0; i < 30; e = playerAttackOrders[0], f = playerAttackOrders[rand], playerAttackOrders[rand] = e, playerAttackOrders[0] = f, i++)
		{
			rand = UnityEngine.Random.Range(start, end);
		}
		for (i = 0; i < 30; e = enemyAttackOrders[0], f = enemyAttackOrders[rand], enemyAttackOrders[rand] = e, enemyAttackOrders[0] = f, i++)
		{
			rand = UnityEngine.Random.Range(start, end);
		}
	}
	
	public virtual void Update()
	{
		timer += Time.deltaTime;
		// Timer 1.3 gives b = 2, so a turn set for 2 fires on the first frame with the timer in
		// (1, 2]; rescheduling at once keeps it from firing twice.
		b = (int)Mathf.Ceil(timer);
		c = (int)Mathf.Ceil(timer);
		// Trace with plus 4: the player fires at 2 and sets wait to 6, the enemy fires at 4 and
		// sets wait2 to 8, the player fires at 6 and sets wait to 10, so the sides alternate every
		// 2 seconds.
		if (wait == b)
		{
			pACheck = true;
			pDCheck = false;
			eACheck = false;
			eDCheck = true;
			message2 = string.Empty;
			pAttackNum = playerAttackOrders[num];
			// The next player turn comes half a turn gap after the next enemy turn, so the sides keep
			// alternating. A turn only fires if a frame lands in the matching one-second window.
			wait = wait2 + plus / 2;
			if (playerHPs[pAttackNum] > 0)
			{
				caluc_PDamage();
			}
			else
			{
				// A dead attacker loses the turn: the enemy is scheduled for the current second,
				// so the enemy branch below fires in this same frame.
				wait2 = b;
			}
			num++;
			// After six player turns the order wraps to its start, and battleEnd speeds up the
			// pace first.
			if (num >= 6)
			{
				battleEnd();
				num = 0;
			}
		}
		if (wait2 == b)
		{
			pACheck = false;
			pDCheck = true;
			eACheck = true;
			eDCheck = false;
			message = string.Empty;
			eAttackNum = enemyAttackOrders[eNum];
			wait2 = wait + plus / 2;
			if (enemyHPs[eAttackNum] > 0)
			{
				caluc_EDamage();
			}
			else
			{
				// A dead enemy hands the turn back: the player branch, already checked this frame,
				// fires on the next frame that still falls in this second.
				wait = b;
			}
			eNum++;
			if (eNum >= 6)
			{
				eNum = 0;
			}
		}
	}
	
	public virtual void caluc_PDamage()
	{
		// A random target is drawn and judge moves it forward to the next living enemy.
		rand = UnityEngine.Random.Range(start, end);
		judge();
		r = UnityEngine.Random.value;
		// Evasion chance is the target's Speed / 64, so Enemy3 with Speed 30 dodges about 47% of
		// attacks. A hit is critical with chance Luck / 16 and then multiplies damage by Luck.
		if (r >= enemySpeeds[rand] / 64)
		{
			r = UnityEngine.Random.value;
			if (r < playerLucks[pAttackNum] / 16)
			{
				// Example: Club Attack 80 against Enemy2 Defense 40 gives 80 / 40 * 10 = 20, or 80
				// on a critical with Luck 4; the int cast truncates.
				damage = (int)(playerAttacks[pAttackNum] / enemyDefenses[rand] * 10 * playerLucks[pAttackNum]);
				message = message + "Critical\n";
			}
			else
			{
				damage = (int)(playerAttacks[pAttackNum] / enemyDefenses[rand] * 10);
			}
		}
		else
		{
			damage = 0;
			message = message + "回避";
		}
		// A miss still appends " -0" after the evasion text.
		message = message + " -" + damage;
		enemyHPs[rand] = enemyHPs[rand] - damage;
		// Clamping keeps the == 0 test in victory true after overkill hits.
		if (enemyHPs[rand] <= 0)
		{
			enemyHPs[rand] = 0;
			plus = 2;
		}
		victory();
	}
	
	public virtual void caluc_EDamage()
	{
		// Mirrors caluc_PDamage with the sides swapped: the target is a living player slot,
		// dodging uses the player's Speed, damage uses the enemy's Attack and Luck, and lose
		// checks for scene 4.
		rand = UnityEngine.Random.Range(start, end);
		eJudge();
		r = UnityEngine.Random.value;
		if (r >= playerSpeeds[rand] / 64)
		{
			r = UnityEngine.Random.value;
			if (r < enemyLucks[eAttackNum] / 16)
			{
				damage = (int)(enemyAttacks[eAttackNum] / playerDefenses[rand] * 10 * enemyLucks[eAttackNum]);
				message2 = message2 + "Critical\n";
			}
			else
			{
				damage = (int)(enemyAttacks[eAttackNum] / playerDefenses[rand] * 10);
			}
		}
		else
		{
			damage = 0;
			message2 = message2 + "回避";
		}
		message2 = message2 + " -" + damage;
		playerHPs[rand] = playerHPs[rand] - damage;
		if (playerHPs[rand] <= 0)
		{
			playerHPs[rand] = 0;
			plus = 2;
		}
		lose();
	}
	
	/// <summary>
	/// Steps rand forward, wrapping from 5 to 0, until it reaches an enemy with HP above zero,
	/// recursing once per skipped slot.
	/// </summary>
	public virtual void judge()
	{
		if (enemyHPs[rand] <= 0)
		{
			rand++;
			if (rand >= 6)
			{
				rand = 0;
			}
			judge();
		}
	}
	
	/// <summary>
	/// Same scan as judge over player HP.
	/// </summary>
	public virtual void eJudge()
	{
		if (playerHPs[rand] <= 0)
		{
			rand++;
			if (rand >= 6)
			{
				rand = 0;
			}
			eJudge();
		}
	}
	
	/// <summary>
	/// Loads scene index 3 only when all six enemy HP values are exactly 0.
	/// </summary>
	public virtual void victory()
	{
		if (enemyHPs[0] == 0 && enemyHPs[1] == 0 && enemyHPs[2] == 0 && enemyHPs[3] == 0 && enemyHPs[4] == 0 && enemyHPs[5] == 0)
		{
			Application.LoadLevel(3);
		}
	}
	
	/// <summary>
	/// Loads scene index 4 only when all six player HP values are exactly 0.
	/// </summary>
	public virtual void lose()
	{
		if (playerHPs[0] == 0 && playerHPs[1] == 0 && playerHPs[2] == 0 && playerHPs[3] == 0 && playerHPs[4] == 0 && playerHPs[5] == 0)
		{
			Application.LoadLevel(4);
		}
	}
	
	/// <summary>
	/// Update calls this after every sixth player turn; it prints a log line and sets the turn gap
	/// to 2.
	/// </summary>
	public virtual void battleEnd()
	{
		print("戦闘終了");
		plus = 2;
	}
	
	/// <summary>
	/// Fetches each listed component from this GameObject into its field; GetComponent yields null
	/// where a component is absent.
	/// </summary>
	public virtual void Main()
	{
		sendData = (MainSelect)GetComponent(typeof(MainSelect));
		butterflyData = (Butterfly_Status)GetComponent(typeof(Butterfly_Status));
		clubData = (Club_Status)GetComponent(typeof(Club_Status));
		deerData = (Deer_Status)GetComponent(typeof(Deer_Status));
		duckData = (Duck_Status)GetComponent(typeof(Duck_Status));
		fishData = (Fish_Status)GetComponent(typeof(Fish_Status));
		snakeData = (Snake_Status)GetComponent(typeof(Snake_Status));
		enemy1Data = (Enemy1_Status)GetComponent(typeof(Enemy1_Status));
		enemy2Data = (Enemy2_Status)GetComponent(typeof(Enemy2_Status));
		enemy3Data = (Enemy3_Status)GetComponent(typeof(Enemy3_Status));
	}
	
	/// <summary>
	/// Gathers the first six prefab fields into players, using their values at construction time.
	/// </summary>
	public Battle()
	{
		players = new GameObject[]{projectile1, projectile2, projectile3, projectile4, projectile5, projectile6};
	}
}
