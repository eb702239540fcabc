/*
 * Runs a lineup preview for the visiting team while the Camera component's bPlayerPreview flag is
 * set. resetCamera puts the camera at a start pose, plays the applause audio and sets the slide
 * target. Update then moves the camera toward that target at half a unit per second, and switches
 * to the "bMatchStart" scene when it arrives or on a left click. Every half second or so it also
 * asks Public to restore stand positions. OnGUI draws a header with the visitors' name and logo
 * over a field texture, and displayLine places eleven shirts with name plates in the rows that the
 * formation string gives. Surnames come from Public.getValFromXML on first draw and are cached by
 * slot index; all layout offsets pass through tx and ty, which forward to Public.
 */
using UnityEngine;

public class PlayerPreview : MonoBehaviour 
{
	/// <summary>
	/// Target that Update moves the camera toward. Only resetCamera sets it, so before that call it
	/// holds the default zero vector.
	/// </summary>
	private Vector3 transforPositionTo;
    private Vector3 transforRotationTo;
	/// <summary>
	/// Field, header band and name-plate textures. Start loads them once from Resources, and they
	/// stay null until Start has run.
	/// </summary>
	private Texture2D field;
	private Texture2D line;
	/// <summary>
	/// This private field hides the inherited Object.name, so inside this class name means the
	/// name-plate texture and not the GameObject's name.
	/// </summary>
	private Texture2D name;
	/// <summary>
	/// Cache of visitor surnames by slot. displayLine reads and fills only slots 1 through 11, and
	/// this class never reads index 0 or 12. The cache is keyed only by slot number, but the same
	/// slot asks a different role query in different formations: slot 7 is W 1 in 5-3-2 and M 1 in
	/// 4-4-2. Because the array is public, it can also be set or cleared from outside.
	/// </summary>
	public string[] surnames = new string[13];
	
	/// <summary>
	/// Seconds left until the next toStandPosition call. Update counts it down and sets it back to
	/// 0.5 after each call.
	/// </summary>
	private float timeToRefresh = 0.5f;
	
	/// <summary>
	/// Unity calls Start once before the first Update, so the textures are in place before the
	/// first OnGUI pass that uses them.
	/// </summary>
	void Start () 
	{
		// Resources.Load paths are relative to a Resources folder and have no file extension. A
		// missing asset yields null, and an asset of another type makes the Texture2D cast throw
		// InvalidCastException.
		field = (Texture2D)Resources.Load("board/field");
		line = (Texture2D)Resources.Load("board/line");
		name = (Texture2D)Resources.Load("board/name");
	}
	
	/// <summary>
	/// Per-frame driver of the preview. It slides the camera, checks whether to hand over to the
	/// match scene, and triggers the periodic stand refresh, and it does none of this unless the
	/// preview flag is set.
	/// </summary>
	void Update() 
	{
		// The flag lives on the Camera component of this same GameObject. This script therefore
		// has to share its object with the Camera, Public and Home components that it fetches
		// through GetComponent on every call.
		if (!GetComponent<Camera>().bPlayerPreview) return;
		
		// Vector3.MoveTowards advances at most Time.deltaTime * 0.5 units per frame and never
		// overshoots. With resetCamera's start x of 41.5 and target x of 58.0, the gap is 16.5
		// units, so the slide takes 16.5 / 0.5 = 33 seconds.
		transform.position = Vector3.MoveTowards(transform.position, transforPositionTo, Time.deltaTime * 1.0f / 2.0f);
        // Once the remaining gap is smaller than one step, MoveTowards lands exactly on the
        // target, so the distance test turns true on arrival. A left mouse click in any frame ends
        // the preview early without finishing the slide.
        if (Vector3.Distance(transform.position, transforPositionTo) < 0.0005 || Input.GetMouseButtonDown(0))
        {  
			// This call is made on every frame where the condition holds, for as long as
			// bPlayerPreview stays set.
			GetComponent<Camera>().setNewScene("bMatchStart");
		}
		
		// The time is subtracted before the check, so the first refresh comes after about half a
		// second and not on the first frame.
		timeToRefresh = timeToRefresh - Time.deltaTime;
		// The test is strictly below zero. At a steady 0.2 s per frame the value goes 0.3, 0.1,
		// -0.1, so the call fires on the third frame, 0.6 s in.
		if (timeToRefresh < 0.0f)
		{
			// Periodic call into the Public component on this object, made only while the preview
			// runs.
			GetComponent<Public>().toStandPosition();
			// The timer resets to a fixed 0.5 and the negative remainder is dropped rather than
			// carried over, so the average interval is a little longer than half a second.
			timeToRefresh = 0.5f;
		}
	}
	
	/// <summary>
	/// IMGUI draw pass, which Unity may call several times per frame. Later controls appear on top,
	/// so the order below sets the stacking: header band, team name, field, logo, then players.
	/// </summary>
	void OnGUI()
	{
		// Same guard as in Update, checked separately because Unity calls OnGUI independently of
		// Update; without it the lineup would be drawn over every other screen.
		if (!GetComponent<Camera>().bPlayerPreview) return;

		// Header band centred horizontally: it starts at Screen.width / 2 - tx(300), is tx(600)
		// wide, and starts ty(305) above centre with a height of ty(60). Screen.width / 2 is
		// integer division, so an odd width rounds the centre down by half a pixel.
		GUI.DrawTexture(new Rect(Screen.width / 2 - tx(300), Screen.height / 2 - ty(305), tx(600), ty(60)), line);
		// The team name uses the band's rectangle shifted tx(100) to the right. The text therefore
		// starts at -200 tx, clear of the logo, which spans -315 to -215 tx.
		GUI.Label(new Rect(Screen.width / 2 - tx(300) + tx(100), Screen.height / 2 - ty(305), tx(600), ty(60)), GetComponent<Home>().TeamVisitorsName, GetComponent<Home>().labelWhiteSmall24());
		// These repeated labels take identical arguments and overlap pixel for pixel, so any
		// change to the name's position, text or style has to be made in all three.
		GUI.Label(new Rect(Screen.width / 2 - tx(300) + tx(100), Screen.height / 2 - ty(305), tx(600), ty(60)), GetComponent<Home>().TeamVisitorsName, GetComponent<Home>().labelWhiteSmall24());
		GUI.Label(new Rect(Screen.width / 2 - tx(300) + tx(100), Screen.height / 2 - ty(305), tx(600), ty(60)), GetComponent<Home>().TeamVisitorsName, GetComponent<Home>().labelWhiteSmall24());
		// Field texture from -245 to +345 in ty units, so it begins exactly where the header band
		// (-305 to -245) ends.
		GUI.DrawTexture(new Rect(Screen.width / 2 - tx(300), Screen.height / 2 - ty(245), tx(600), ty(590)), field);
		// Logo square of tx(100) by ty(100) with its corner at -315/-315. Its bottom edge at -215
		// overlaps the band and the top of the field, and because it is drawn after the field it
		// stays on top.
		GUI.DrawTexture(new Rect(Screen.width / 2 - tx(315), Screen.height / 2 - ty(315), tx(100), ty(100)), GetComponent<Home>().logoVisitors);
		// Reads the formation from setup_visitor on every pass. The literal "visitor" becomes the
		// first argument of every surname lookup.
		displayLine(GetComponent<Public>().setup_visitor, "visitor");
	}
	
	
	/// <summary>
	/// Draws eleven shirt, plate and surname triples for the given formation. Each slot draws a
	/// TeamVisitorsDress texture tx(90) by ty(114) at its anchor, then a name plate and label
	/// tx(120) by ty(30), shifted tx(5) sideways and ty(120) lower. The plate therefore sits ty(6)
	/// below the shirt's bottom edge. Rows are anchored ty(180) and ty(100) below centre, and
	/// ty(50) and ty(210) above centre.
	/// </summary>
	private void displayLine(string formation, string hv)
	{
		int c;

		// The formation checks are separate ifs, but the strings differ, so at most one block
		// runs. Any other string, including null, draws no players while the header and field
		// still show. In each block the shirt counts in the ty(100), -ty(50) and -ty(210) rows
		// match the three digits of the string, here 5, 3 and 2.
		if (formation == "5-3-2")
		{
			// Lazy fill: the lookup runs only while the slot equals string.Empty, and a non-empty
			// result is then reused on every later pass. A lookup that returns an empty string
			// leaves the slot empty, so it is retried on the next OnGUI call, which may come
			// several times per frame.
			if (surnames[1] == string.Empty) surnames[1] = GetComponent<Public>().getValFromXML(hv, "G", "1", out c);
			// Slot 1 is the lone shirt in the lowest row. Its anchor is tx(30) left of centre, so
			// the tx(90) shirt spans -30 to +60.
			GUI.DrawTexture(new Rect(Screen.width / 2 - tx(30), Screen.height / 2 + ty(180), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
			// The plate is tx(120) wide, tx(30) wider than the shirt, and starts ty(120) below the
			// shirt's top.
			GUI.DrawTexture(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(180) + ty(120), tx(120), ty(30)), name);
			// The label takes the plate's exact rectangle, so the plate texture is drawn first and
			// the surname is laid over it in the labelBlackSmallMiddle style.
			GUI.Label(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(180) + ty(120), tx(120), ty(30)), surnames[1], GetComponent<Home>().labelBlackSmallMiddle());
			// The ty(100) row holds five shirts in this formation, at -290, -150, -50, +50 and
			// +190 in tx units, with CW 1 and CW 2 on the outer ends.
			if (surnames[2] == string.Empty) surnames[2] = GetComponent<Public>().getValFromXML(hv, "CW", "1", out c);
			GUI.DrawTexture(new Rect(Screen.width / 2 - tx(290), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
			GUI.DrawTexture(new Rect(Screen.width / 2 - tx(295), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
			GUI.Label(new Rect(Screen.width / 2 - tx(295), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[2], GetComponent<Home>().labelBlackSmallMiddle());
			// Slots 3, 4 and 5 ask for C 1, C 2 and C 3, ordered left to right.
			if (surnames[3] == string.Empty) surnames[3] = GetComponent<Public>().getValFromXML(hv, "C", "1", out c);
			GUI.DrawTexture(new Rect(Screen.width / 2 - tx(150), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
			GUI.DrawTexture(new Rect(Screen.width / 2 - tx(155), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
			GUI.Label(new Rect(Screen.width / 2 - tx(155), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[3], GetComponent<Home>().labelBlackSmallMiddle());
			if (surnames[4] == string.Empty) surnames[4] = GetComponent<Public>().getValFromXML(hv, "C", "2", out c);
			GUI.DrawTexture(new Rect(Screen.width / 2 - tx(50), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
			GUI.DrawTexture(new Rect(Screen.width / 2 - tx(55), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
			GUI.Label(new Rect(Screen.width / 2 - tx(55), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[4], GetComponent<Home>().labelBlackSmallMiddle());
			if (surnames[5] == string.Empty) surnames[5] = GetComponent<Public>().getValFromXML(hv, "C", "3", out c);
			GUI.DrawTexture(new Rect(Screen.width / 2 + tx(50), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
			GUI.DrawTexture(new Rect(Screen.width / 2 + tx(55), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
			GUI.Label(new Rect(Screen.width / 2 + tx(55), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[5], GetComponent<Home>().labelBlackSmallMiddle());
			// Slot 6 closes the row on the right with CW 2, opposite slot 2 on the left.
			if (surnames[6] == string.Empty) surnames[6] = GetComponent<Public>().getValFromXML(hv, "CW", "2", out c);
			GUI.DrawTexture(new Rect(Screen.width / 2 + tx(190), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
			GUI.DrawTexture(new Rect(Screen.width / 2 + tx(185), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
			GUI.Label(new Rect(Screen.width / 2 + tx(185), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[6], GetComponent<Home>().labelBlackSmallMiddle());
			// The middle row at ty(50) above centre holds three shirts. Slots 7 and 9 ask for W 1
			// and W 2 at the outer anchors -250 and +170, and slot 8 asks for M 1 near centre.
			if (surnames[7] == string.Empty) surnames[7] = GetComponent<Public>().getValFromXML(hv, "W", "1", out c);
			GUI.DrawTexture(new Rect(Screen.width / 2 - tx(250), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
			GUI.DrawTexture(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
			GUI.Label(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[7], GetComponent<Home>().labelBlackSmallMiddle());
			if (surnames[8] == string.Empty) surnames[8] = GetComponent<Public>().getValFromXML(hv, "M", "1", out c);
			GUI.DrawTexture(new Rect(Screen.width / 2 - tx(30), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
			GUI.DrawTexture(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
			GUI.Label(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[8], GetComponent<Home>().labelBlackSmallMiddle());
			if (surnames[9] == string.Empty) surnames[9] = GetComponent<Public>().getValFromXML(hv, "W", "2", out c);
			GUI.DrawTexture(new Rect(Screen.width / 2 + tx(170), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
			GUI.DrawTexture(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
			GUI.Label(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[9], GetComponent<Home>().labelBlackSmallMiddle());
			// Top row at ty(210) above centre: two shirts at -110 and +30, queried as F 1 and F 2.
			if (surnames[10] == string.Empty) surnames[10] = GetComponent<Public>().getValFromXML(hv, "F", "1", out c);
			GUI.DrawTexture(new Rect(Screen.width / 2 - tx(110), Screen.height / 2 - ty(210), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
			GUI.DrawTexture(new Rect(Screen.width / 2 - tx(115), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), name);
			GUI.Label(new Rect(Screen.width / 2 - tx(115), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), surnames[10], GetComponent<Home>().labelBlackSmallMiddle());
			// Last slot used. This block, like every block, fills and draws slots 1 to 11 only.
			if (surnames[11] == string.Empty) surnames[11] = GetComponent<Public>().getValFromXML(hv, "F", "2", out c);
			GUI.DrawTexture(new Rect(Screen.width / 2 + tx(30), Screen.height / 2 - ty(210), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
			GUI.DrawTexture(new Rect(Screen.width / 2 + tx(25), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), name);
			GUI.Label(new Rect(Screen.width / 2 + tx(25), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), surnames[11], GetComponent<Home>().labelBlackSmallMiddle());
		}

        // Slots 1 to 7 repeat the 5-3-2 anchors and queries exactly. Only the middle row (four
        // shirts) and the top row (one shirt) differ.
        if (formation == "5-4-1")
        {
            if (surnames[1] == string.Empty) surnames[1] = GetComponent<Public>().getValFromXML(hv, "G", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(30), Screen.height / 2 + ty(180), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(180) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(180) + ty(120), tx(120), ty(30)), surnames[1], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[2] == string.Empty) surnames[2] = GetComponent<Public>().getValFromXML(hv, "CW", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(290), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(295), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(295), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[2], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[3] == string.Empty) surnames[3] = GetComponent<Public>().getValFromXML(hv, "C", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(150), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(155), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(155), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[3], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[4] == string.Empty) surnames[4] = GetComponent<Public>().getValFromXML(hv, "C", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(50), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(55), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(55), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[4], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[5] == string.Empty) surnames[5] = GetComponent<Public>().getValFromXML(hv, "C", "3", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(50), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(55), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(55), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[5], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[6] == string.Empty) surnames[6] = GetComponent<Public>().getValFromXML(hv, "CW", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(190), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(185), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(185), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[6], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[7] == string.Empty) surnames[7] = GetComponent<Public>().getValFromXML(hv, "W", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(250), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[7], GetComponent<Home>().labelBlackSmallMiddle());
            // Slot 8 asks for M 1 at -95 here, while 5-3-2 placed the same query at -30; anchors
            // belong to the formation, not to the role.
            if (surnames[8] == string.Empty) surnames[8] = GetComponent<Public>().getValFromXML(hv, "M", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(95), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(100), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(100), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[8], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[9] == string.Empty) surnames[9] = GetComponent<Public>().getValFromXML(hv, "M", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(15), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(10), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(10), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[9], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[10] == string.Empty) surnames[10] = GetComponent<Public>().getValFromXML(hv, "W", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(170), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[10], GetComponent<Home>().labelBlackSmallMiddle());
            // The single top shirt at -50 spans -50 to +40 in tx units, across the centre line.
            if (surnames[11] == string.Empty) surnames[11] = GetComponent<Public>().getValFromXML(hv, "F", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(50), Screen.height / 2 - ty(210), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(55), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(55), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), surnames[11], GetComponent<Home>().labelBlackSmallMiddle());
        }

        // Four-shirt defensive row at -250, -130, +50 and +170, with CW 1 and CW 2 outside and C 1
        // and C 2 inside. From here the slot numbers shift: slot 5 asks for CW 2 instead of C 3,
        // and slot 6 asks for W 1.
        if (formation == "4-4-2")
        {
            if (surnames[1] == string.Empty) surnames[1] = GetComponent<Public>().getValFromXML(hv, "G", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(30), Screen.height / 2 + ty(180), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(180) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(180) + ty(120), tx(120), ty(30)), surnames[1], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[2] == string.Empty) surnames[2] = GetComponent<Public>().getValFromXML(hv, "CW", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(250), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[2], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[3] == string.Empty) surnames[3] = GetComponent<Public>().getValFromXML(hv, "C", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(130), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(135), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(135), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[3], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[4] == string.Empty) surnames[4] = GetComponent<Public>().getValFromXML(hv, "C", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(50), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(45), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(45), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[4], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[5] == string.Empty) surnames[5] = GetComponent<Public>().getValFromXML(hv, "CW", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(170), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[5], GetComponent<Home>().labelBlackSmallMiddle());
            // The middle row reuses the 5-4-1 anchors (-250, -95, +15, +170), but under slots 6 to
            // 9 instead of 7 to 10.
            if (surnames[6] == string.Empty) surnames[6] = GetComponent<Public>().getValFromXML(hv, "W", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(250), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[6], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[7] == string.Empty) surnames[7] = GetComponent<Public>().getValFromXML(hv, "M", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(95), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(100), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(100), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[7], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[8] == string.Empty) surnames[8] = GetComponent<Public>().getValFromXML(hv, "M", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(15), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(10), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(10), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[8], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[9] == string.Empty) surnames[9] = GetComponent<Public>().getValFromXML(hv, "W", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(170), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[9], GetComponent<Home>().labelBlackSmallMiddle());
            // Two top shirts at -110 and +30, the same anchors as the 5-3-2 top row.
            if (surnames[10] == string.Empty) surnames[10] = GetComponent<Public>().getValFromXML(hv, "F", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(110), Screen.height / 2 - ty(210), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(115), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(115), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), surnames[10], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[11] == string.Empty) surnames[11] = GetComponent<Public>().getValFromXML(hv, "F", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(30), Screen.height / 2 - ty(210), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(25), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(25), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), surnames[11], GetComponent<Home>().labelBlackSmallMiddle());
        }

        // The defensive row matches 4-4-2. The middle row has five shirts (W 1, M 1, M 2, M 3, W
        // 2) at -290, -150, -50, +50 and +190, the anchors the five-wide defensive rows use.
        if (formation == "4-5-1")
        {
            if (surnames[1] == string.Empty) surnames[1] = GetComponent<Public>().getValFromXML(hv, "G", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(30), Screen.height / 2 + ty(180), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(180) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(180) + ty(120), tx(120), ty(30)), surnames[1], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[2] == string.Empty) surnames[2] = GetComponent<Public>().getValFromXML(hv, "CW", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(250), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[2], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[3] == string.Empty) surnames[3] = GetComponent<Public>().getValFromXML(hv, "C", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(130), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(135), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(135), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[3], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[4] == string.Empty) surnames[4] = GetComponent<Public>().getValFromXML(hv, "C", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(50), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(45), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(45), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[4], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[5] == string.Empty) surnames[5] = GetComponent<Public>().getValFromXML(hv, "CW", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(170), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[5], GetComponent<Home>().labelBlackSmallMiddle());
            // W 1 sits at -290 here, further out than the -250 of 4-4-2. The five middle shirts
            // are spaced tx(140), tx(100), tx(100) and tx(140) apart.
            if (surnames[6] == string.Empty) surnames[6] = GetComponent<Public>().getValFromXML(hv, "W", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(290), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(295), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(295), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[6], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[7] == string.Empty) surnames[7] = GetComponent<Public>().getValFromXML(hv, "M", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(150), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(155), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(155), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[7], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[8] == string.Empty) surnames[8] = GetComponent<Public>().getValFromXML(hv, "M", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(50), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(55), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(55), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[8], GetComponent<Home>().labelBlackSmallMiddle());
            // M 3 is asked for only by the two formations with five in the middle row, 4-5-1 and
            // 3-5-2.
            if (surnames[9] == string.Empty) surnames[9] = GetComponent<Public>().getValFromXML(hv, "M", "3", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(50), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(45), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(45), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[9], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[10] == string.Empty) surnames[10] = GetComponent<Public>().getValFromXML(hv, "W", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(190), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(185), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(185), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[10], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[11] == string.Empty) surnames[11] = GetComponent<Public>().getValFromXML(hv, "F", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(50), Screen.height / 2 - ty(210), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(55), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(55), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), surnames[11], GetComponent<Home>().labelBlackSmallMiddle());
        }

        // Defensive row as in 4-4-2. The middle row holds three shirts (W 1, M 1, W 2) and the top
        // row three (F 1, F 2, F 3).
        if (formation == "4-3-3")
        {
            if (surnames[1] == string.Empty) surnames[1] = GetComponent<Public>().getValFromXML(hv, "G", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(30), Screen.height / 2 + ty(180), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(180) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(180) + ty(120), tx(120), ty(30)), surnames[1], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[2] == string.Empty) surnames[2] = GetComponent<Public>().getValFromXML(hv, "CW", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(250), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[2], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[3] == string.Empty) surnames[3] = GetComponent<Public>().getValFromXML(hv, "C", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(130), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(135), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(135), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[3], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[4] == string.Empty) surnames[4] = GetComponent<Public>().getValFromXML(hv, "C", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(50), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(45), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(45), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[4], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[5] == string.Empty) surnames[5] = GetComponent<Public>().getValFromXML(hv, "CW", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(170), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[5], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[6] == string.Empty) surnames[6] = GetComponent<Public>().getValFromXML(hv, "W", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(250), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[6], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[7] == string.Empty) surnames[7] = GetComponent<Public>().getValFromXML(hv, "M", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(30), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[7], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[8] == string.Empty) surnames[8] = GetComponent<Public>().getValFromXML(hv, "W", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(170), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[8], GetComponent<Home>().labelBlackSmallMiddle());
            // The three top shirts sit at -200, -30 and +120, spaced tx(170) and tx(150) apart.
            if (surnames[9] == string.Empty) surnames[9] = GetComponent<Public>().getValFromXML(hv, "F", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(200), Screen.height / 2 - ty(210), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(205), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(205), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), surnames[9], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[10] == string.Empty) surnames[10] = GetComponent<Public>().getValFromXML(hv, "F", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(30), Screen.height / 2 - ty(210), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), surnames[10], GetComponent<Home>().labelBlackSmallMiddle());
            // F 3 is asked for only by the two formations ending in 3, 4-3-3 and 3-4-3.
            if (surnames[11] == string.Empty) surnames[11] = GetComponent<Public>().getValFromXML(hv, "F", "3", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(120), Screen.height / 2 - ty(210), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(115), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(115), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), surnames[11], GetComponent<Home>().labelBlackSmallMiddle());
        }

        // Three-shirt defensive row at -200, -30 and +120, the same anchors as the three-wide top
        // row. Slot 4 therefore already asks for CW 2, and each later slot number is one lower
        // than in 4-4-2 for the same query: W 1 is slot 5 here and slot 6 there.
        if (formation == "3-4-3")
        {
            if (surnames[1] == string.Empty) surnames[1] = GetComponent<Public>().getValFromXML(hv, "G", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(30), Screen.height / 2 + ty(180), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(180) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(180) + ty(120), tx(120), ty(30)), surnames[1], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[2] == string.Empty) surnames[2] = GetComponent<Public>().getValFromXML(hv, "CW", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(200), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(205), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(205), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[2], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[3] == string.Empty) surnames[3] = GetComponent<Public>().getValFromXML(hv, "C", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(30), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[3], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[4] == string.Empty) surnames[4] = GetComponent<Public>().getValFromXML(hv, "CW", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(120), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(115), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(115), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[4], GetComponent<Home>().labelBlackSmallMiddle());
            // The middle row repeats the four-wide anchors -250, -95, +15 and +170 from 4-4-2.
            if (surnames[5] == string.Empty) surnames[5] = GetComponent<Public>().getValFromXML(hv, "W", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(250), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(255), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[5], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[6] == string.Empty) surnames[6] = GetComponent<Public>().getValFromXML(hv, "M", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(95), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(100), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(100), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[6], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[7] == string.Empty) surnames[7] = GetComponent<Public>().getValFromXML(hv, "M", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(15), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(10), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(10), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[7], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[8] == string.Empty) surnames[8] = GetComponent<Public>().getValFromXML(hv, "W", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(170), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(165), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[8], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[9] == string.Empty) surnames[9] = GetComponent<Public>().getValFromXML(hv, "F", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(200), Screen.height / 2 - ty(210), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(205), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(205), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), surnames[9], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[10] == string.Empty) surnames[10] = GetComponent<Public>().getValFromXML(hv, "F", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(30), Screen.height / 2 - ty(210), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), surnames[10], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[11] == string.Empty) surnames[11] = GetComponent<Public>().getValFromXML(hv, "F", "3", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(120), Screen.height / 2 - ty(210), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(115), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(115), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), surnames[11], GetComponent<Home>().labelBlackSmallMiddle());
        }

        // Combines the three-wide defensive row of 3-4-3, the five-wide middle row of 4-5-1 and
        // the two-wide top row of 4-4-2, with the same anchors as those blocks.
        if (formation == "3-5-2")
        {
            if (surnames[1] == string.Empty) surnames[1] = GetComponent<Public>().getValFromXML(hv, "G", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(30), Screen.height / 2 + ty(180), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(180) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(180) + ty(120), tx(120), ty(30)), surnames[1], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[2] == string.Empty) surnames[2] = GetComponent<Public>().getValFromXML(hv, "CW", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(200), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(205), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(205), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[2], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[3] == string.Empty) surnames[3] = GetComponent<Public>().getValFromXML(hv, "C", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(30), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(35), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[3], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[4] == string.Empty) surnames[4] = GetComponent<Public>().getValFromXML(hv, "CW", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(120), Screen.height / 2 + ty(100), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(115), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(115), Screen.height / 2 + ty(100) + ty(120), tx(120), ty(30)), surnames[4], GetComponent<Home>().labelBlackSmallMiddle());
            // The middle row runs from W 1 at -290 through M 1, M 2 and M 3 to W 2 at +190, in
            // slots 5 to 9.
            if (surnames[5] == string.Empty) surnames[5] = GetComponent<Public>().getValFromXML(hv, "W", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(290), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(295), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(295), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[5], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[6] == string.Empty) surnames[6] = GetComponent<Public>().getValFromXML(hv, "M", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(150), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(155), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(155), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[6], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[7] == string.Empty) surnames[7] = GetComponent<Public>().getValFromXML(hv, "M", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(50), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(55), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(55), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[7], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[8] == string.Empty) surnames[8] = GetComponent<Public>().getValFromXML(hv, "M", "3", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(50), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(45), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(45), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[8], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[9] == string.Empty) surnames[9] = GetComponent<Public>().getValFromXML(hv, "W", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(190), Screen.height / 2 - ty(50), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(185), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(185), Screen.height / 2 - ty(50) + ty(120), tx(120), ty(30)), surnames[9], GetComponent<Home>().labelBlackSmallMiddle());
            if (surnames[10] == string.Empty) surnames[10] = GetComponent<Public>().getValFromXML(hv, "F", "1", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(110), Screen.height / 2 - ty(210), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tx(115), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 - tx(115), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), surnames[10], GetComponent<Home>().labelBlackSmallMiddle());
            // Closes the top row with F 2 at +30, the same position as slot 11 in 5-3-2 and 4-4-2.
            if (surnames[11] == string.Empty) surnames[11] = GetComponent<Public>().getValFromXML(hv, "F", "2", out c);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(30), Screen.height / 2 - ty(210), tx(90), ty(114)), GetComponent<Home>().TeamVisitorsDress);
            GUI.DrawTexture(new Rect(Screen.width / 2 + tx(25), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), name);
            GUI.Label(new Rect(Screen.width / 2 + tx(25), Screen.height / 2 - ty(210) + ty(120), tx(120), ty(30)), surnames[11], GetComponent<Home>().labelBlackSmallMiddle());
        }
	}
	
	/// <summary>
	/// Puts the camera at its start pose, starts the applause and arms the slide. Until this runs,
	/// transforPositionTo holds the zero vector, and Update would move the camera toward the world
	/// origin.
	/// </summary>
	public void resetCamera()
	{
		// The start point differs from the target only in x (41.5 against 58.0), so the slide is a
		// straight 16.5-unit move along x. y and z stay at 2.01 and 12.9.
		transform.position = new Vector3(41.5f, 2.01f, 12.9f);
		// Rotation is set only here, and Update leaves it unchanged, so the camera keeps this
		// orientation for the whole slide.
		transform.rotation = Quaternion.Euler(16.65924f, 0, 2.929584f);
		
        // GameObject.Find matches only active objects by exact name and returns null otherwise,
        // and then the .audio access throws. The object named Applaus also needs an audio
        // component for Play to have something to start.
        GameObject.Find("Applaus").audio.Play();
        // From the next frame on, Update slides toward this point as long as bPlayerPreview is
        // set.
        transforPositionTo = new Vector3(58.0f, 2.01f, 12.9f);
	}

	/// <summary>
	/// Forwards every horizontal offset and width in this class to Public.tx, so the final pixel
	/// values depend on that method. Each call also does its own GetComponent lookup.
	/// </summary>
	private int tx(int cx) 
	{
		return GetComponent<Public>().tx(cx);
	}

	/// <summary>
	/// Vertical counterpart of tx. Every y offset and height here goes through Public.ty.
	/// </summary>
	private int ty(int cy) 
	{
		return GetComponent<Public>().ty(cy);
	}
}
