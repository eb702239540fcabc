/*
 * Draws a touch control pad with up to three action buttons in the lower right of the screen, and
 * turns touches on those buttons into action flags. Each OnGUI pass reads match state from
 * components on the "Main Camera" object and picks at most one mode: goalkeeper kick, corner,
 * penalty, kick, Aut, home possession, visitor possession or loose ball. It then draws that mode's
 * textures and tests the touches through getButton. Some hits only raise public flags such as
 * bShoot, which stay set until reset or resetController clears them; others write straight into
 * Kick, Penalty, CornerPreview or GoalKeeperKick. Start must run first, since it loads the
 * textures and finds MainCamera.
 */
using System;
using UnityEngine;

public class Controller : MonoBehaviour
{
	/// <summary>
	/// Clears every action flag including bPreview; reset below clears the same flags but leaves
	/// bPreview as it is.
	/// </summary>
	public void resetController()
	{
		this.bSprint = false;
		this.bShoot = false;
		this.bLongPass = false;
		this.bShortPass = false;
		this.bPress = false;
		this.bSlide = false;
		this.bChange = false;
		this.bContinue = false;
		this.bPreview = false;
	}

	/// <summary>
	/// Unity may call OnGUI several times in one frame, so the same touch is seen more than once;
	/// getButton's per-frame guard keeps each slot to one hit per frame.
	/// </summary>
	private void OnGUI()
	{
		// Any of these three flags suppresses both drawing and input, so no flag can be raised
		// while one is set.
		if (this.bHome || this.bPlayerPreview || this.bSceneArrive)
		{
			return;
		}
		if (base.GetComponent<Match>().bHome || base.GetComponent<Match>().quit)
		{
			return;
		}
		// Shows the debug text that getButton keeps appending to myTouch.
		GUI.Label(new Rect(0f, 100f, 200f, 200f), this.myTouch);
		// Only the first matching branch of this chain runs. The set-piece modes are tested before
		// possession and apply only while Match.bCanPlay is false.
		if (this.MainCamera.GetComponent<Camera>().bGoalKeeperKick && !this.MainCamera.GetComponent<Match>().bCanPlay)
		{
			Vector3 position = GameObject.Find("Ball").transform.position;
			// Slot 2 shows the long-pass texture when the ball's x is below 50 and the play
			// texture otherwise, but either texture triggers the same long pass.
			if (position.x < 50f)
			{
				GUI.DrawTexture(new Rect(Screen.width - this.tx(205), Screen.height - this.ty(195), this.tx(100), this.ty(100)), this.tLongPass);
			}
			else
			{
				GUI.DrawTexture(new Rect(Screen.width - this.tx(205), Screen.height - this.ty(195), this.tx(100), this.ty(100)), this.tPlay);
			}
			// The touch, mouse and key tests only gate the call; getButton itself reads touches
			// alone, so a mouse click or key never counts as a hit.
			if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(2))
			{
				this.bLongPass = true;
				// The run starts through the GoalKeeperKick component on this object, alongside
				// bLongPass.
				base.GetComponent<GoalKeeperKick>().bRun = true;
			}
		}
		else if (this.MainCamera.GetComponent<Camera>().bCorner && !this.MainCamera.GetComponent<Match>().bCanPlay)
		{
			Vector3 position = GameObject.Find("Ball").transform.position;
			// The texture test is mirrored from the goalkeeper kick: here an x above 50 shows the
			// long-pass texture.
			if (position.x > 50f)
			{
				GUI.DrawTexture(new Rect(Screen.width - this.tx(205), Screen.height - this.ty(195), this.tx(100), this.ty(100)), this.tLongPass);
			}
			else
			{
				GUI.DrawTexture(new Rect(Screen.width - this.tx(205), Screen.height - this.ty(195), this.tx(100), this.ty(100)), this.tPlay);
			}
			if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(2))
			{
				this.bLongPass = true;
				// A hit sets the corner flags on this object's Camera and CornerPreview
				// components, not on MainCamera's.
				base.GetComponent<Camera>().bCorner = true;
				base.GetComponent<CornerPreview>().bKick = true;
				base.GetComponent<CornerPreview>().bRun = true;
				base.GetComponent<CornerPreview>().bCorner = true;
			}
		}
		else if (this.MainCamera.GetComponent<Camera>().bPenalty && !this.MainCamera.GetComponent<Match>().bCanPlay)
		{
			// Only this branch lowercases ballOwner, so "Home" also matches; the kick branch below
			// needs exactly "home".
			if (this.MainCamera.GetComponent<Penalty>().ballOwner.ToLower() == "home")
			{
				GUI.DrawTexture(new Rect(Screen.width - this.tx(205), Screen.height - this.ty(195), this.tx(100), this.ty(100)), this.tShoot);
				GUI.DrawTexture(new Rect(Screen.width - this.tx(105), Screen.height - this.ty(200), this.tx(100), this.ty(100)), this.tPreview);
				if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(2))
				{
					this.bPreview = false;
					GameObject.Find("Main Camera").GetComponent<Penalty>().bKick = true;
					GameObject.Find("Main Camera").GetComponent<Penalty>().bRun = true;
					GameObject.Find("Main Camera").GetComponent<Penalty>().action = "shot";
				}
				// The time of the previous slot 3 hit is read before getButton overwrites it. With
				// frames of 0.016 s the threshold is 0.024 s: a finger held since 10.000 gives
				// 10.016 minus 10.000, which is 0.016, so there is no toggle, while a fresh tap at
				// 10.500 gives 0.5 and toggles.
				float lastPreviewTouch = this.lastButton3;
				if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(3))
				{
					// A finger kept on the button hits it again every frame; only its first frame
					// toggles the preview.
					if (Time.time - lastPreviewTouch > Time.deltaTime * 1.5f)
					{
						this.bPreview = !this.bPreview;
					}
					print(Time.time + " preview down " + !this.bPreview);
				}
			}
			else
			{
				// When the other side holds the penalty, slots 1 and 2 show left and right, and
				// slot 3 shows play.
				GUI.DrawTexture(new Rect(Screen.width - this.tx(250), Screen.height - this.ty(105), this.tx(100), this.ty(100)), this.tLeft);
				GUI.DrawTexture(new Rect(Screen.width - this.tx(205), Screen.height - this.ty(195), this.tx(100), this.ty(100)), this.tRight);
				GUI.DrawTexture(new Rect(Screen.width - this.tx(105), Screen.height - this.ty(200), this.tx(100), this.ty(100)), this.tPlay);
				// Left and right each pass a sign, -1 or 1, to Match.penaltyAngle and set the
				// matching Penalty flag; a finger held on the slot repeats this on every frame it
				// is accepted.
				if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(1))
				{
					GameObject.Find("Main Camera").GetComponent<Penalty>().bLeft = true;
					GameObject.Find("Main Camera").GetComponent<Match>().penaltyAngle(-1f);
				}
				if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(2))
				{
					GameObject.Find("Main Camera").GetComponent<Penalty>().bRight = true;
					GameObject.Find("Main Camera").GetComponent<Match>().penaltyAngle(1f);
				}
				if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(3))
				{
					this.bPreview = false;
					GameObject.Find("Main Camera").GetComponent<Kick>().bKick = true;
					GameObject.Find("Main Camera").GetComponent<Penalty>().bRun = true;
					GameObject.Find("Main Camera").GetComponent<Penalty>().action = "shot";
				}
			}
		}
		else if (this.MainCamera.GetComponent<Camera>().bKick && !this.MainCamera.GetComponent<Match>().bCanPlay)
		{
			// In the kick mode slot 1 passes and slot 2 shoots, both by setting bKick, bRun and
			// action on the Kick component, and slot 3 toggles the preview as in the penalty
			// branch.
			if (this.MainCamera.GetComponent<Kick>().ballOwner == "home")
			{
				GUI.DrawTexture(new Rect(Screen.width - this.tx(250), Screen.height - this.ty(105), this.tx(100), this.ty(100)), this.tShortPass);
				GUI.DrawTexture(new Rect(Screen.width - this.tx(205), Screen.height - this.ty(195), this.tx(100), this.ty(100)), this.tShoot);
				GUI.DrawTexture(new Rect(Screen.width - this.tx(105), Screen.height - this.ty(200), this.tx(100), this.ty(100)), this.tPreview);
				if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(1))
				{
					this.bPreview = false;
					GameObject.Find("Main Camera").GetComponent<Kick>().bKick = true;
					GameObject.Find("Main Camera").GetComponent<Kick>().bRun = true;
					GameObject.Find("Main Camera").GetComponent<Kick>().action = "pass";
				}
				if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(2))
				{
					this.bPreview = false;
					GameObject.Find("Main Camera").GetComponent<Kick>().bKick = true;
					GameObject.Find("Main Camera").GetComponent<Kick>().bRun = true;
					GameObject.Find("Main Camera").GetComponent<Kick>().action = "shot";
				}
				float lastPreviewTouch = this.lastButton3;
				if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(3))
				{
					// A finger kept on the button hits it again every frame; only its first frame
					// toggles the preview.
					if (Time.time - lastPreviewTouch > Time.deltaTime * 1.5f)
					{
						this.bPreview = !this.bPreview;
					}
					print(Time.time + " preview down " + !this.bPreview);
				}
			}
			else
			{
				// When the kick is not the home side's, only a play button in slot 2 is offered,
				// and it starts a "shot".
				GUI.DrawTexture(new Rect(Screen.width - this.tx(205), Screen.height - this.ty(195), this.tx(100), this.ty(100)), this.tPlay);
				if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(2))
				{
					this.bPreview = false;
					GameObject.Find("Main Camera").GetComponent<Kick>().bKick = true;
					GameObject.Find("Main Camera").GetComponent<Kick>().bRun = true;
					GameObject.Find("Main Camera").GetComponent<Kick>().action = "shot";
				}
			}
		}
		else if (this.MainCamera.GetComponent<Camera>().bAut && !this.MainCamera.GetComponent<Match>().bCanPlay)
		{
			GUI.DrawTexture(new Rect(Screen.width - this.tx(250), Screen.height - this.ty(105), this.tx(100), this.ty(100)), this.tShortPass);
			if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(1))
			{
				this.bShortPass = true;
			}
		}
		else if (this.MainCamera.GetComponent<Ball>().ballOwner == "home")
		{
			// In open play with the home side on the ball, slot 2 means shoot once MainCamera's x
			// passes 60, and long pass at 60 or below.
			if (this.MainCamera.transform.position.x > 60f)
			{
				GUI.DrawTexture(new Rect(Screen.width - this.tx(250), Screen.height - this.ty(105), this.tx(100), this.ty(100)), this.tShortPass);
				GUI.DrawTexture(new Rect(Screen.width - this.tx(205), Screen.height - this.ty(195), this.tx(100), this.ty(100)), this.tShoot);
				// Sprint is drawn and accepted only while the Camera component's lastTimeSprint is
				// negative.
				if (base.GetComponent<Camera>().lastTimeSprint < 0f)
				{
					GUI.DrawTexture(new Rect(Screen.width - this.tx(105), Screen.height - this.ty(200), this.tx(100), this.ty(100)), this.tSprint);
				}
				if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(1))
				{
					this.bShortPass = true;
				}
				if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(2))
				{
					this.bShoot = true;
				}
				if (base.GetComponent<Camera>().lastTimeSprint < 0f && (Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(3))
				{
					this.bSprint = true;
				}
			}
			else
			{
				GUI.DrawTexture(new Rect(Screen.width - this.tx(250), Screen.height - this.ty(105), this.tx(100), this.ty(100)), this.tShortPass);
				GUI.DrawTexture(new Rect(Screen.width - this.tx(205), Screen.height - this.ty(195), this.tx(100), this.ty(100)), this.tLongPass);
				if (base.GetComponent<Camera>().lastTimeSprint < 0f)
				{
					GUI.DrawTexture(new Rect(Screen.width - this.tx(105), Screen.height - this.ty(200), this.tx(100), this.ty(100)), this.tSprint);
				}
				if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(1))
				{
					this.bShortPass = true;
				}
				if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(2))
				{
					this.bLongPass = true;
				}
				if (base.GetComponent<Camera>().lastTimeSprint < 0f && (Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(3))
				{
					this.bSprint = true;
				}
			}
		}
		else if (this.MainCamera.GetComponent<Ball>().ballOwner == "visitor" && this.MainCamera.GetComponent<Match>().bCanPlay)
		{
			// Against visitor possession the slots become change, press and slide; press also acts
			// at once through press(), beyond raising bPress.
			GUI.DrawTexture(new Rect(Screen.width - this.tx(250), Screen.height - this.ty(105), this.tx(100), this.ty(100)), this.tChange);
			GUI.DrawTexture(new Rect(Screen.width - this.tx(205), Screen.height - this.ty(195), this.tx(100), this.ty(100)), this.tPress);
			GUI.DrawTexture(new Rect(Screen.width - this.tx(105), Screen.height - this.ty(200), this.tx(100), this.ty(100)), this.tSlide);
			if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(1))
			{
				this.bChange = true;
			}
			if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(2))
			{
				this.bPress = true;
				this.press();
			}
			if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(3))
			{
				this.bSlide = true;
			}
		}
		else if (this.MainCamera.GetComponent<Ball>().ballOwner == string.Empty && this.MainCamera.GetComponent<Match>().bCanPlay)
		{
			GUI.DrawTexture(new Rect(Screen.width - this.tx(250), Screen.height - this.ty(105), this.tx(100), this.ty(100)), this.tChange);
			if (base.GetComponent<Camera>().lastTimeSprint < 0f)
			{
				GUI.DrawTexture(new Rect(Screen.width - this.tx(105), Screen.height - this.ty(200), this.tx(100), this.ty(100)), this.tSprint);
			}
			if ((Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(1))
			{
				this.bChange = true;
			}
			if (base.GetComponent<Camera>().lastTimeSprint < 0f && (Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && this.getButton(2))
			{
				this.bSprint = true;
			}
		}
		// Continue is raised by any touch, click or key while play is stopped, as long as none of
		// the Penalty, Kick, Aut or CornerPreview flags is set. It does not go through getButton,
		// so a touch anywhere on the screen counts.
		if (!this.MainCamera.GetComponent<Match>().bCanPlay && (Input.touchCount > 0 || Input.GetMouseButtonDown(0) || Input.anyKey) && !this.MainCamera.GetComponent<Penalty>().bKick && !this.MainCamera.GetComponent<Kick>().bKick && !this.MainCamera.GetComponent<Aut>().bAut && !this.MainCamera.GetComponent<CornerPreview>().bCorner)
		{
			this.bContinue = true;
		}
	}

	/// <summary>
	/// Acts only when the ball has an owner whose Player.hv is "visitor". It sends the home player
	/// nearest Ball.LBO (or the ball, when LBO is null) toward the ball, and hands that player the
	/// ball once it is within 0.75 units of the ball's position.
	/// </summary>
	private void press()
	{
		if (this.MainCamera.GetComponent<Ball>().ballOwnerGO != null && this.MainCamera.GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().hv == "visitor")
		{
			float curDistance = 0f;
			float distance;
			// A lower bound of 0 admits every home player at a positive distance, so this call
			// returns the plain nearest one.
			GameObject nearPlayerToBallOwner = this.getNearPlayerToBallOwner("home", curDistance, out distance);
			nearPlayerToBallOwner.GetComponent<Player>().position = GameObject.Find("Ball").transform.position;
			nearPlayerToBallOwner.GetComponent<Player>().bActivated = true;
			if (Vector3.Distance(nearPlayerToBallOwner.GetComponent<Player>().transform.position, nearPlayerToBallOwner.GetComponent<Player>().position) < 0.75f)
			{
				GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(nearPlayerToBallOwner);
			}
		}
	}

	/// <summary>
	/// Searches the players tagged "Home" when hv is "home", and "Visitor" for any other value. It
	/// returns the one nearest the origin whose distance is above both 0 and curDistance, and
	/// passes that distance out through maxDistance. With players at 3, 5 and 8 units and
	/// curDistance 4, the 3 is skipped and the 5 is returned. With no qualifying player it returns
	/// null and 0.
	/// </summary>
	public GameObject getNearPlayerToBallOwner(string hv, float curDistance, out float maxDistance)
	{
		float chosenDistance = 0f;
		float nearestDistance = 100000f;
		GameObject nearest = null;
		GameObject origin = this.MainCamera.GetComponent<Ball>().LBO;
		if (origin == null)
		{
			origin = GameObject.Find("Ball");
		}
		if (hv == "home")
		{
			hv = "Home";
		}
		else
		{
			hv = "Visitor";
		}
		foreach (GameObject player in GameObject.FindGameObjectsWithTag(hv))
		{
			// The origin object itself and any player on the same spot are excluded by the origin
			// test and the positive-distance test. A later player exactly as near as the current
			// pick does not replace it.
			if (origin != player && Vector3.Distance(origin.transform.position, player.transform.position) < nearestDistance && Vector3.Distance(origin.transform.position, player.transform.position) > 0f && curDistance < Vector3.Distance(origin.transform.position, player.transform.position))
			{
				nearestDistance = Vector3.Distance(origin.transform.position, player.transform.position);
				nearest = player;
				chosenDistance = nearestDistance;
			}
		}
		maxDistance = chosenDistance;
		return nearest;
	}

	/// <summary>
	/// Clears the action flags but keeps bPreview, unlike resetController.
	/// </summary>
	public void reset()
	{
		this.bSprint = false;
		this.bShoot = false;
		this.bLongPass = false;
		this.bShortPass = false;
		this.bPress = false;
		this.bSlide = false;
		this.bChange = false;
		this.bContinue = false;
	}

	/// <summary>
	/// Hit-tests the current touches against one of three fixed slots: 1 is the lower left button,
	/// 2 the upper middle one and 3 the right one. Each is 100 by 100 before tx and ty scaling and
	/// matches the rectangles OnGUI draws. A slot already hit at this Time.time is refused, so it
	/// fires at most once per frame however many OnGUI passes run. The first touch inside the slot
	/// records the time and returns true.
	/// </summary>
	private bool getButton(int order)
	{
		// Because these fields start at 0, no slot can fire while Time.time is still 0.
		if (order == 1 && Time.time - this.lastButton1 == 0f)
		{
			return false;
		}
		if (order == 2 && Time.time - this.lastButton2 == 0f)
		{
			return false;
		}
		if (order == 3 && Time.time - this.lastButton3 == 0f)
		{
			return false;
		}
		this.lastClick = Time.time;
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			Vector2 position = touch.position;
			float x = position.x;
			// Touch y counts up from the bottom of the screen while GUI rectangles count down from
			// the top, so y is flipped before comparing.
			float y = Screen.height - position.y;
			// Each touch tested appends to myTouch, which OnGUI shows as a label.
			this.myTouch += " /// " + i + ". touch: " + touch.position + " vec: " + position;
			if (order == 1)
			{
				if (x > Screen.width - this.tx(250) && x < Screen.width - this.tx(150) && y > Screen.height - this.ty(105) && y < Screen.height - this.ty(5))
				{
					this.lastButton1 = Time.time;
					return true;
				}
			}
			else if (order == 2)
			{
				if (x > Screen.width - this.tx(205) && x < Screen.width - this.tx(105) && y > Screen.height - this.ty(195) && y < Screen.height - this.ty(95))
				{
					this.lastButton2 = Time.time;
					return true;
				}
			}
			else if (order == 3 && x > Screen.width - this.tx(105) && x < Screen.width - this.tx(5) && y > Screen.height - this.ty(200) && y < Screen.height - this.ty(100))
			{
				this.lastButton3 = Time.time;
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Textures are loaded from Resources by name; a missing asset leaves its field null.
	/// </summary>
	private void Start()
	{
		this.tSprint = (Texture2D)Resources.Load("sprint");
		this.tShoot = (Texture2D)Resources.Load("shoot");
		this.tLongPass = (Texture2D)Resources.Load("long_pass");
		this.tShortPass = (Texture2D)Resources.Load("short_pass");
		this.tPress = (Texture2D)Resources.Load("press");
		this.tSlide = (Texture2D)Resources.Load("slide");
		this.tChange = (Texture2D)Resources.Load("change");
		this.tPlay = (Texture2D)Resources.Load("play");
		this.tLeft = (Texture2D)Resources.Load("left");
		this.tRight = (Texture2D)Resources.Load("right");
		this.tPreview = (Texture2D)Resources.Load("preview");
		// OnGUI reads every mode through this object, found by the name "Main Camera".
		this.MainCamera = GameObject.Find("Main Camera");
	}

	/// <summary>
	/// Both scaling helpers hand the number to the Public component on this object. Drawing and hit
	/// tests use them the same way, so a button's drawn area and touch area line up only while
	/// their numbers agree.
	/// </summary>
	private int tx(int cx)
	{
		return base.GetComponent<Public>().tx(cx);
	}

	private int ty(int cy)
	{
		return base.GetComponent<Public>().ty(cy);
	}

	private bool bAndroid;

	/// <summary>
	/// Action flags set by OnGUI when a slot is hit; they stay true until reset or resetController
	/// runs.
	/// </summary>
	public bool bSprint;

	public bool bShoot;

	public bool bLongPass;

	public bool bShortPass;

	public bool bPress;

	public bool bSlide;

	public bool bChange;

	public bool bContinue;

	public bool bPreview;

	private Texture2D tSprint;

	private Texture2D tShoot;

	private Texture2D tLongPass;

	private Texture2D tShortPass;

	private Texture2D tPress;

	private Texture2D tSlide;

	private Texture2D tChange;

	private Texture2D tPreview;

	private Texture2D tPlay;

	private Texture2D tLeft;

	private Texture2D tRight;

	private float lastClick;

	/// <summary>
	/// Time.time of each slot's last accepted hit, used by getButton's once-per-frame guard and by
	/// the preview hold check.
	/// </summary>
	private float lastButton1;

	private float lastButton2;

	private float lastButton3;

	/// <summary>
	/// When any of these is true, OnGUI returns before drawing or reading input.
	/// </summary>
	public bool bHome;

	public bool bPlayerPreview;

	public bool bSceneArrive;

	private GameObject MainCamera;

	/// <summary>
	/// Debug text built in getButton and drawn by OnGUI.
	/// </summary>
	private string myTouch = string.Empty;
}
