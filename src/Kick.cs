/*
 * Stages and plays a set-piece kick. While bKick is set, Update counts time down; when it falls
 * into the 0 to 0.5 window it snaps time to 0 and calls basic_position_shot once. That call lays
 * out both teams by role, picks the kicker, builds a wall of opponents and puts the ball on
 * position. After the Controller on Main Camera reports bContinue, bRun drives the kicker's
 * run-up, and on arrival he shoots or passes according to action. Match, Ball, Controller and the
 * custom Camera component are all reached through the Main Camera object.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;


public class Kick : MonoBehaviour
{
	private void Update()
	{
		if (!this.bKick)
		{
			this.bRun = false;
		}
		else
		{
			// Read every frame, so a pass uses the latest direction held by Match.
			this.vectorPassShoot = GameObject.Find("Main Camera").GetComponent<Match>().vector;
			// The window is checked before the decrement, so a time still above 0 but below 0.5 is
			// snapped to exactly 0. Positioning then runs once, and time == 0 later opens the
			// run-up.
			if (this.time < 0.5f && this.time > 0f)
			{
				this.time = 0f;
				this.basic_position_shot();
			}
			if (this.time > 0f)
			{
				this.time -= Time.deltaTime;
			}
			// When the Camera component on this object has bKick off, the sequence is cancelled
			// and speed returns to 10 for the next run-up.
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
				if (this.bRun & this.GOkicker != null & this.time == 0f)
				{
					GameObject.Find("Main Camera").GetComponent<Match>().lineRenderer.SetVertexCount(0);
					// Speed rises 0.05 per frame and is capped at 15, so from 10 it reaches the
					// cap after 100 frames. At speed 10 and deltaTime 0.02, one step is 10 * 0.02
					// / 12, about 0.017 units.
					this.mySpeed += 0.05f;
					if (this.mySpeed > 15f)
					{
						this.mySpeed = 15f;
					}
					// For every frame of the run-up, the kicker's stored position follows the ball
					// and he is marked neither activated nor owner.
					this.GOkicker.GetComponent<Player>().position = GameObject.Find("Ball").transform.position;
					this.GOkicker.GetComponent<Player>().bActivated = false;
					this.GOkicker.GetComponent<Player>().bBallOwner = false;
					this.GOkicker.GetComponent<Player>().transform.Translate(Vector3.forward * 1f * this.mySpeed * Time.deltaTime / 12f);
					this.GOkicker.GetComponent<Anim>().setAnimation("Run", false);
					// The kicker starts about 2.83 units from the spot, because of the (±2, 0, 2)
					// offset, so the run-up ends once he is within 1 unit.
					if (Vector3.Distance(this.GOkicker.transform.position, this.position) < 1f)
					{
						this.bRun = false;
						this.bKick = true;
						GameObject.Find("Main Camera").GetComponent<Ball>().lastBallOwner = this.GOkicker.GetComponent<Player>().hv;
						GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = true;
						// Any action other than "shot" passes, using the kicker's hv, 2.5 and
						// vectorPassShoot.
						if (this.action == "shot")
						{
							this.GOkicker.GetComponent<Player>().kick();
						}
						else
						{
							this.GOkicker.GetComponent<Player>().pass(this.GOkicker.GetComponent<Player>().hv, 2.5f, this.vectorPassShoot);
						}
						GameObject.Find("Main Camera").GetComponent<Camera>().bKick = false;
						this.bRun = false;
						GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = true;
						GameObject.Find("Main Camera").GetComponent<Ball>().LBO2 = this.GOkicker.gameObject;
					}
				}
				// Checked after the run-up step, so a bRun set here takes effect on the next
				// frame.
				if (GameObject.Find("Main Camera").GetComponent<Controller>().bContinue)
				{
					this.bRun = true;
				}
			}
		}
	}

	/// <summary>
	/// Places both teams by role around the spot for the side in ballOwner, moves the index-5
	/// player of that side next to the ball as kicker, lines up opponents as a wall, clears own
	/// players off the spot and leaves the ball there without an owner.
	/// </summary>
	public void basic_position_shot()
	{
		string ownTag = string.Empty;
		// Any ballOwner other than "home" is treated as the visiting side.
		if (this.ballOwner == "home")
		{
			ownTag = "Home";
		}
		else
		{
			ownTag = "Visitor";
		}
		GameObject[] players;
		if (ownTag == "Home")
		{
			players = GameObject.FindGameObjectsWithTag("Home");
			foreach (GameObject player in players)
			{
				if (player.GetComponent<Player>().mark == "C")
				{
					// With int arguments Random.Range excludes its maximum, so Random.Range(-2,
					// 10) gives -2 to 9 and this x lands between 48 and 59.
					player.transform.position = new Vector3(50 + Random.Range(-2, 10), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "CW")
				{
					player.transform.position = new Vector3(70 + Random.Range(-20, 20), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "M")
				{
					player.transform.position = new Vector3(65 + Random.Range(0, 10), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "W")
				{
					player.transform.position = new Vector3(88 + Random.Range(-3, 3), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "F")
				{
					player.transform.position = new Vector3(89 + Random.Range(-2, 1), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-3, 3));
				}
			}
			players = GameObject.FindGameObjectsWithTag("Visitor");
			foreach (GameObject player in players)
			{
				if (player.GetComponent<Player>().mark == "C")
				{
					player.transform.position = new Vector3(92 + Random.Range(-2, 2), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "CW")
				{
					player.transform.position = new Vector3(92 + Random.Range(-4, 4), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "M")
				{
					player.transform.position = new Vector3(87 + Random.Range(0, 3), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "W")
				{
					player.transform.position = new Vector3(90 + Random.Range(0, 3), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "F")
				{
					player.transform.position = new Vector3(60 + Random.Range(-10, 10), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-3, 3));
				}
			}
		}
		else
		{
			players = GameObject.FindGameObjectsWithTag("Visitor");
			foreach (GameObject player in players)
			{
				if (player.GetComponent<Player>().mark == "C")
				{
					// The visiting layout mirrors the home one as 100 - x, so the same role here
					// gets x between 41 and 52.
					player.transform.position = new Vector3(100 - (50 + Random.Range(-2, 10)), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "CW")
				{
					player.transform.position = new Vector3(100 - (70 + Random.Range(-20, 20)), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "M")
				{
					player.transform.position = new Vector3(100 - (65 + Random.Range(0, 10)), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "W")
				{
					player.transform.position = new Vector3(100 - (88 + Random.Range(-3, 3)), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "F")
				{
					player.transform.position = new Vector3(100 - (89 + Random.Range(-2, 1)), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-3, 3));
				}
			}
			players = GameObject.FindGameObjectsWithTag("Home");
			foreach (GameObject player in players)
			{
				if (player.GetComponent<Player>().mark == "C")
				{
					player.transform.position = new Vector3(100 - (92 + Random.Range(-2, 2)), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "CW")
				{
					player.transform.position = new Vector3(100 - (92 + Random.Range(-4, 4)), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "M")
				{
					player.transform.position = new Vector3(100 - (87 + Random.Range(0, 3)), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "W")
				{
					player.transform.position = new Vector3(100 - (90 + Random.Range(0, 3)), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
				else if (player.GetComponent<Player>().mark == "F")
				{
					player.transform.position = new Vector3(100 - (60 + Random.Range(-10, 10)), 0f, player.GetComponent<Player>().base_position.z + Random.Range(-3, 3));
				}
			}
		}
		// If several index-5 players share the tag, the last one found is kept. If there is none,
		// GOkicker keeps whatever it held before.
		players = GameObject.FindGameObjectsWithTag(ownTag);
		foreach (GameObject player in players)
		{
			if (player.GetComponent<Player>().index == 5)
			{
				this.GOkicker = player;
				// The two z branches for each owner give the same offset, so only ballOwner
				// decides the offset. A ballOwner that is neither "home" nor "visitor" leaves the
				// kicker where role placement put him.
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
				// Facing the spot is what makes the forward Translate in Update carry the kicker
				// onto the ball.
				this.GOkicker.transform.rotation = Quaternion.LookRotation(this.position - this.GOkicker.transform.position);
			}
		}
		GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(this.GOkicker);
		if (this.ballOwner == "home")
		{
			players = GameObject.FindGameObjectsWithTag("Visitor");
		}
		else
		{
			players = GameObject.FindGameObjectsWithTag("Home");
		}
		float slot = -2f;
		foreach (GameObject player in players)
		{
			// Opponents near the spot, plus indexes 5 to 7, form the wall. slot grows for each of
			// them even when the distance test below does not place them.
			if (Vector3.Distance(player.transform.position, this.position) < 9f | player.GetComponent<Player>().index == 5 | player.GetComponent<Player>().index == 6 | player.GetComponent<Player>().index == 7)
			{
				// slot starts at -2, so the first wall player gets a z offset of -0.5, then 0, then
				// +0.5 and so on.
				slot += 1f;
				if (this.ballOwner == "home")
				{
					// For example, with position (80, 0, 25) the direction (20, 0, 0) is divided
					// by 20 / 9.15, giving (9.15, 0, 0). The first wall player then stands at
					// (89.15, 0, 24.5).
					if (Vector3.Distance(this.position, new Vector3(100f, 0f, 25f)) < 30f)
					{
						Vector3 offset = (new Vector3(100f, 0f, 25f) - this.position) / (Vector3.Distance(new Vector3(100f, 0f, 25f), this.position) / 9.15f) + new Vector3(0f, 0f, 0.5f * slot);
						player.transform.position = this.position + offset;
					}
				}
				else if (Vector3.Distance(this.position, new Vector3(0f, 0f, 25f)) < 30f)
				{
					Vector3 offset = (new Vector3(0f, 0f, 25f) - this.position) / (Vector3.Distance(new Vector3(0f, 0f, 25f), this.position) / 9.15f) + new Vector3(0f, 0f, 0.5f * slot);
					player.transform.position = this.position + offset;
				}
			}
		}
		if (this.ballOwner == "home")
		{
			players = GameObject.FindGameObjectsWithTag("Home");
		}
		else
		{
			players = GameObject.FindGameObjectsWithTag("Visitor");
			// A visiting kick beyond x = 35 becomes a pass. action is not set back to "shot" here.
			if (this.position.x > 35f)
			{
				this.action = "pass";
			}
		}
		slot = -2f;
		foreach (GameObject player in players)
		{
			// Checked after role placement, so only teammates who landed within 5 units of the
			// spot are pushed 15 units along the line toward that point.
			if (Vector3.Distance(player.transform.position, this.position) < 5f & player != this.GOkicker)
			{
				slot += 1f;
				if (this.ballOwner == "home")
				{
					Vector3 offset = (new Vector3(100f, 0f, 25f) - this.position) / (Vector3.Distance(new Vector3(100f, 0f, 25f), this.position) / 15f) + new Vector3(0f, 0f, 0.5f * slot);
					player.transform.position = this.position + offset;
				}
				else
				{
					Vector3 offset = (new Vector3(0f, 0f, 25f) - this.position) / (Vector3.Distance(new Vector3(0f, 0f, 25f), this.position) / 15f) + new Vector3(0f, 0f, 0.5f * slot);
					player.transform.position = this.position + offset;
				}
			}
		}
		// The ball goes on the spot last and its owner is cleared, so it waits there until the
		// kick.
		GameObject.Find("Ball").transform.position = this.position;
		GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
	}

	/// <summary>
	/// Returns the point at distance from origin along angle degrees, measured from +z toward +x,
	/// with y set to 0. For example, angle 90 and distance 2 moves x by 2.
	/// </summary>
	public Vector3 detour(Vector3 origin, float distance, float angle)
	{
		float z = origin.z + distance * Mathf.Cos(angle * Mathf.Deg2Rad);
		float x = origin.x + distance * Mathf.Sin(angle * Mathf.Deg2Rad);
		return new Vector3(x, 0f, z);
	}

	private void Start()
	{
		this.MainCamera = GameObject.Find("Main Camera");
	}

	public bool bKick;

	/// <summary>
	/// Countdown in seconds that gates positioning and the run-up.
	/// </summary>
	public float time;

	public GameObject GOkicker;

	public GameObject MainCamera;

	public bool bRun;

	/// <summary>
	/// Spot of the kick. The ball is placed here and the kicker runs to it.
	/// </summary>
	public Vector3 position = new Vector3(20f, 0f, 30f);

	/// <summary>
	/// Compared with "home" and "visitor" to choose sides, mirroring and targets.
	/// </summary>
	public string ballOwner = "visitor";

	public string action = "shot";

	/// <summary>
	/// Run-up speed, kept between 10 and 15.
	/// </summary>
	private float mySpeed = 10f;

	private Vector3 vectorPassShoot = Vector3.zero;
}
