using System;
using UnityEngine;
using Random = UnityEngine.Random;


// Token: 0x02000024 RID: 36
public class Kick : MonoBehaviour
{
	// Token: 0x06000108 RID: 264 RVA: 0x000122E8 File Offset: 0x000106E8
	private void Update()
	{
		// Outside a set piece the kicker never runs, so any leftover run state is cleared here.
		if (!this.bKick)
		{
			this.bRun = false;
		}
		else
		{
			// The pass direction is refreshed every frame so that the value read at the moment of
			// the kick is the latest one.
			this.vectorPassShoot = GameObject.Find("Main Camera").GetComponent<Match>().vector;
			// The countdown in time is the delay before the set piece starts. The first frame it
			// falls into (0, 0.5) it is snapped to exactly 0 and the players are laid out once.
			// Every later step waits for time == 0.
			if (this.time < 0.5f && this.time > 0f)
			{
				this.time = 0f;
				this.basic_position_shot();
			}
			if (this.time > 0f)
			{
				this.time -= Time.deltaTime;
			}
			// If the camera's kick flag is off, the set piece is abandoned and the run speed goes
			// back to its starting value.
			if (!base.GetComponent<Camera>().bKick)
			{
				this.bRun = false;
				this.bKick = false;
				this.mySpeed = 10f;
			}
			else
			{
				if (!this.bKick & !this.bRun)
				{
					GameObject.Find("Ball").transform.position = this.position;
				}
				// The run-up needs three things: Controller's continue signal, a chosen kicker and
				// a finished countdown.
				if (this.bRun & this.GOkicker != null & this.time == 0f)
				{
					GameObject.Find("Main Camera").GetComponent<Match>().lineRenderer.SetVertexCount(0);
					// Speed rises by 0.05 per frame and is capped at 15. The move below divides by
					// 12, so the top pace is 15 / 12 = 1.25 units per second.
					this.mySpeed += 0.05f;
					if (this.mySpeed > 15f)
					{
						this.mySpeed = 15f;
					}
					// Each frame the kicker is pinned as inactive and not the ball owner, so his
					// own logic doesn't take over during the walk-up.
					this.GOkicker.GetComponent<Player>().position = GameObject.Find("Ball").transform.position;
					this.GOkicker.GetComponent<Player>().bActivated = false;
					this.GOkicker.GetComponent<Player>().bBallOwner = false;
					this.GOkicker.GetComponent<Player>().transform.Translate(Vector3.forward * 1f * this.mySpeed * Time.deltaTime / 12f);
					this.GOkicker.GetComponent<Anim>().setAnimation("Run", false);
					// The kick fires once the kicker is within 1 unit of the spot.
					if (Vector3.Distance(this.GOkicker.transform.position, this.position) < 1f)
					{
						this.bRun = false;
						this.bKick = true;
						GameObject.Find("Main Camera").GetComponent<Ball>().lastBallOwner = this.GOkicker.GetComponent<Player>().hv;
						GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = true;
						// Any action other than "shot" is treated as a pass along vectorPassShoot.
						if (this.action == "shot")
						{
							this.GOkicker.GetComponent<Player>().kick();
						}
						else
						{
							this.GOkicker.GetComponent<Player>().pass(this.GOkicker.GetComponent<Player>().hv, 2.5f, this.vectorPassShoot);
						}
						// Clearing the camera's kick flag ends the set piece, so the next frame
						// takes the abandon branch and resets the speed.
						GameObject.Find("Main Camera").GetComponent<Camera>().bKick = false;
						this.bRun = false;
						GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = true;
						GameObject.Find("Main Camera").GetComponent<Ball>().LBO2 = this.GOkicker.gameObject;
					}
				}
				if (GameObject.Find("Main Camera").GetComponent<Controller>().bContinue)
				{
					this.bRun = true;
				}
			}
		}
	}

	// Token: 0x06000109 RID: 265 RVA: 0x00012724 File Offset: 0x00010B24
	public void basic_position_shot()
	{
		// Places both teams for a free kick taken at position by ballOwner ("home" or "visitor").
		// The pitch runs 0 to 100 along x. Home attacks the goal at (100, 0, 25) and visitor
		// attacks (0, 0, 25).
		string text = string.Empty;
		string text2 = string.Empty;
		if (this.ballOwner == "home")
		{
			text = "Home";
			text2 = "Visitor";
		}
		else
		{
			text = "Visitor";
			text2 = "Home";
		}
		GameObject[] array;
		GameObject gameObject = GameObject.Find("Ball");
		// Player x depends on the mark and the side; z stays near the player's own base_position.
		// The integer Random.Range excludes its upper bound, so for example "C" gets 50 + [-2,
		// 10), which is 48 to 57.
		if (text == "Home")
		{
			array = GameObject.FindGameObjectsWithTag("Home");
			foreach (GameObject gameObject2 in array)
			{
				if (gameObject2.GetComponent<Player>().mark == "C")
				{
					gameObject2.transform.position = new Vector3((float)(50 + Random.Range(-2, 10)), 0f, gameObject2.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject2.GetComponent<Player>().mark == "CW")
				{
					gameObject2.transform.position = new Vector3((float)(70 + Random.Range(-20, 20)), 0f, gameObject2.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject2.GetComponent<Player>().mark == "M")
				{
					gameObject2.transform.position = new Vector3((float)(65 + Random.Range(0, 10)), 0f, gameObject2.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject2.GetComponent<Player>().mark == "W")
				{
					gameObject2.transform.position = new Vector3((float)(88 + Random.Range(-3, 3)), 0f, gameObject2.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject2.GetComponent<Player>().mark == "F")
				{
					gameObject2.transform.position = new Vector3((float)(89 + Random.Range(-2, 1)), 0f, gameObject2.GetComponent<Player>().base_position.z + (float)Random.Range(-3, 3));
				}
			}
			array = GameObject.FindGameObjectsWithTag("Visitor");
			foreach (GameObject gameObject3 in array)
			{
				if (gameObject3.GetComponent<Player>().mark == "C")
				{
					gameObject3.transform.position = new Vector3((float)(92 + Random.Range(-2, 2)), 0f, gameObject3.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject3.GetComponent<Player>().mark == "CW")
				{
					gameObject3.transform.position = new Vector3((float)(92 + Random.Range(-4, 4)), 0f, gameObject3.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject3.GetComponent<Player>().mark == "M")
				{
					gameObject3.transform.position = new Vector3((float)(87 + Random.Range(0, 3)), 0f, gameObject3.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject3.GetComponent<Player>().mark == "W")
				{
					gameObject3.transform.position = new Vector3((float)(90 + Random.Range(0, 3)), 0f, gameObject3.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject3.GetComponent<Player>().mark == "F")
				{
					gameObject3.transform.position = new Vector3((float)(60 + Random.Range(-10, 10)), 0f, gameObject3.GetComponent<Player>().base_position.z + (float)Random.Range(-3, 3));
				}
			}
		}
		else
		{
			array = GameObject.FindGameObjectsWithTag("Visitor");
			foreach (GameObject gameObject4 in array)
			{
				if (gameObject4.GetComponent<Player>().mark == "C")
				{
					// The visitor layout mirrors the home one as 100 - x. A visitor "C" lands at
					// 100 - (48..57), which is 43 to 52.
					gameObject4.transform.position = new Vector3((float)(100 - (50 + Random.Range(-2, 10))), 0f, gameObject4.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject4.GetComponent<Player>().mark == "CW")
				{
					gameObject4.transform.position = new Vector3((float)(100 - (70 + Random.Range(-20, 20))), 0f, gameObject4.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject4.GetComponent<Player>().mark == "M")
				{
					gameObject4.transform.position = new Vector3((float)(100 - (65 + Random.Range(0, 10))), 0f, gameObject4.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject4.GetComponent<Player>().mark == "W")
				{
					gameObject4.transform.position = new Vector3((float)(100 - (88 + Random.Range(-3, 3))), 0f, gameObject4.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject4.GetComponent<Player>().mark == "F")
				{
					gameObject4.transform.position = new Vector3((float)(100 - (89 + Random.Range(-2, 1))), 0f, gameObject4.GetComponent<Player>().base_position.z + (float)Random.Range(-3, 3));
				}
			}
			array = GameObject.FindGameObjectsWithTag("Home");
			foreach (GameObject gameObject5 in array)
			{
				if (gameObject5.GetComponent<Player>().mark == "C")
				{
					gameObject5.transform.position = new Vector3((float)(100 - (92 + Random.Range(-2, 2))), 0f, gameObject5.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject5.GetComponent<Player>().mark == "CW")
				{
					gameObject5.transform.position = new Vector3((float)(100 - (92 + Random.Range(-4, 4))), 0f, gameObject5.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject5.GetComponent<Player>().mark == "M")
				{
					gameObject5.transform.position = new Vector3((float)(100 - (87 + Random.Range(0, 3))), 0f, gameObject5.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject5.GetComponent<Player>().mark == "W")
				{
					gameObject5.transform.position = new Vector3((float)(100 - (90 + Random.Range(0, 3))), 0f, gameObject5.GetComponent<Player>().base_position.z + (float)Random.Range(-2, 2));
				}
				else if (gameObject5.GetComponent<Player>().mark == "F")
				{
					gameObject5.transform.position = new Vector3((float)(100 - (60 + Random.Range(-10, 10))), 0f, gameObject5.GetComponent<Player>().base_position.z + (float)Random.Range(-3, 3));
				}
			}
		}
		array = GameObject.FindGameObjectsWithTag(text);
		foreach (GameObject gameObject6 in array)
		{
			// The player with index 5 on the side in possession takes the kick. He starts 2 units
			// behind the ball in x (toward his own half) and 2 units over in z.
			if (gameObject6.GetComponent<Player>().index == 5)
			{
				this.GOkicker = gameObject6.GetComponent<Player>().gameObject;
				if (this.position.z > 25f & this.ballOwner == "home")
				{
					this.GOkicker.transform.position = this.position + new Vector3(-2f, 0f, 2f);
				}
				else if (this.position.z < 25.99f & this.ballOwner == "home")
				{
					this.GOkicker.transform.position = this.position + new Vector3(-2f, 0f, 2f);
				}
				else if (this.position.z > 25f & this.ballOwner == "visitor")
				{
					this.GOkicker.transform.position = this.position + new Vector3(2f, 0f, 2f);
				}
				else if (this.position.z < 25.99f & this.ballOwner == "visitor")
				{
					this.GOkicker.transform.position = this.position + new Vector3(2f, 0f, 2f);
				}
				this.GOkicker.transform.rotation = Quaternion.LookRotation(this.position - this.GOkicker.transform.position);
			}
		}
		// The kicker is made owner here so ownership is set while players are being placed. It is
		// cleared again at the end of the method.
		GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(this.GOkicker);
		if (this.ballOwner == "home")
		{
			array = GameObject.FindGameObjectsWithTag("Visitor");
		}
		else
		{
			array = GameObject.FindGameObjectsWithTag("Home");
		}
		float num = -2f;
		float num2 = 0f;
		foreach (GameObject gameObject7 in array)
		{
			// The wall is built from defenders within 9 units of the ball, plus indexes 5 to 7
			// wherever they are.
			if (Vector3.Distance(gameObject7.transform.position, this.position) < 9f | gameObject7.GetComponent<Player>().index == 5 | gameObject7.GetComponent<Player>().index == 6 | gameObject7.GetComponent<Player>().index == 7)
			{
				// num starts at -2, so the first wall player gets a z offset of -0.5, then 0, then
				// +0.5 and so on.
				num += 1f;
				if (this.ballOwner == "home")
				{
					// The wall only forms when the ball is within 30 units of the defended goal
					// centre. It stands 9.15 units from the ball toward that goal. Example: a ball
					// at (80, 0, 25) puts the first man at (89.15, 0, 24.5).
					if (Vector3.Distance(this.position, new Vector3(100f, 0f, 25f)) < 30f)
					{
						Vector3 b = (new Vector3(100f, 0f, 25f) - this.position) / (Vector3.Distance(new Vector3(100f, 0f, 25f), this.position) / 9.15f) + new Vector3(0f, 0f, 0.5f * num);
						gameObject7.transform.position = this.position + b;
					}
				}
				else if (Vector3.Distance(this.position, new Vector3(0f, 0f, 25f)) < 30f)
				{
					Vector3 b = (new Vector3(0f, 0f, 25f) - this.position) / (Vector3.Distance(new Vector3(0f, 0f, 25f), this.position) / 9.15f) + new Vector3(0f, 0f, 0.5f * num);
					gameObject7.transform.position = this.position + b;
				}
			}
		}
		if (this.ballOwner == "home")
		{
			array = GameObject.FindGameObjectsWithTag("Home");
		}
		else
		{
			array = GameObject.FindGameObjectsWithTag("Visitor");
			// A visitor kick taken with the ball beyond x = 35 is always played as a pass.
			if (this.position.x > 35f)
			{
				this.action = "pass";
			}
		}
		num = -2f;
		num2 = 0f;
		foreach (GameObject gameObject8 in array)
		{
			// Attackers other than the kicker who are within 5 units of the ball are moved 15
			// units toward the goal being attacked. They are spaced 0.5 apart in z.
			if (Vector3.Distance(gameObject8.transform.position, this.position) < 5f & gameObject8.gameObject != this.GOkicker.gameObject)
			{
				num += 1f;
				if (this.ballOwner == "home")
				{
					Vector3 b = (new Vector3(100f, 0f, 25f) - this.position) / (Vector3.Distance(new Vector3(100f, 0f, 25f), this.position) / 15f) + new Vector3(0f, 0f, 0.5f * num);
					gameObject8.transform.position = this.position + b;
				}
				else
				{
					Vector3 b = (new Vector3(0f, 0f, 25f) - this.position) / (Vector3.Distance(new Vector3(0f, 0f, 25f), this.position) / 15f) + new Vector3(0f, 0f, 0.5f * num);
					gameObject8.transform.position = this.position + b;
				}
			}
		}
		// The ball is put back on the spot and left with no owner, so nobody carries it before the
		// run-up.
		GameObject.Find("Ball").transform.position = this.position;
		GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
	}

	// Token: 0x0600010A RID: 266 RVA: 0x00013AF8 File Offset: 0x00011EF8
	public Vector3 detour(Vector3 origin, float distance, float angle)
	{
		// angle is in degrees. 0 points along +z and 90 along +x. Example: origin (0, 0, 0),
		// distance 10, angle 90 gives (10, 0, 0). The result always has y = 0.
		float z = origin.z + distance * Mathf.Cos(angle * 0.017453292f);
		float x = origin.x + distance * Mathf.Sin(angle * 0.017453292f);
		return new Vector3(x, 0f, z);
	}

	// Token: 0x0600010B RID: 267 RVA: 0x00013B48 File Offset: 0x00011F48
	private void Start()
	{
		this.MainCamera = GameObject.Find("Main Camera");
	}

	// Token: 0x04000318 RID: 792
	public bool bKick;

	// Token: 0x04000319 RID: 793
	public float time;

	// Token: 0x0400031A RID: 794
	public GameObject GOkicker;

	// Token: 0x0400031B RID: 795
	public GameObject MainCamera;

	// Token: 0x0400031C RID: 796
	public bool bRun;

	// Token: 0x0400031D RID: 797
	public Vector3 position = new Vector3(20f, 0f, 30f);

	// Token: 0x0400031E RID: 798
	public string ballOwner = "visitor";

	// Token: 0x0400031F RID: 799
	public string action = "shot";

	// Token: 0x04000320 RID: 800
	private float mySpeed = 10f;

	// Token: 0x04000321 RID: 801
	private Vector3 vectorPassShoot = Vector3.zero;
}
