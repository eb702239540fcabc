/*
 * Stages a penalty kick and then animates the kicker's run-up until the ball is struck.
 * basic_position_shot places both teams, the goalkeepers, the kicker and the ball according to
 * ballOwner. Update counts time down and triggers that placement once. It then moves the kicker
 * toward the ball while the Camera component on this object reports bPenalty and bRun is set, and
 * calls Player.shot on contact. Shared match state lives on the Match, Ball, Camera and Controller
 * components of the object named "Main Camera", which is looked up by name each frame.
 */
using UnityEngine;

public class Penalty : MonoBehaviour {

	public bool bKick;
	public float time;
	public GameObject GOkicker;
    public GameObject MainCamera;
	public bool bRun;
	public bool bLeft;
	public bool bRight;
	public Vector3 position = new Vector3 (84.0f, 0.0f, 25.0f);
	public string ballOwner = "visitor";
	public string action = "shot";
	float mySpeed = 10.0f;
    Vector3 vectorPassShoot = Vector3.zero;

	void Update () {
		if (!bKick) {
			bRun = false;
			return;
		}
		vectorPassShoot = GameObject.Find ("Main Camera").GetComponent<Match> ().vector;

		// The first frame that time lands in (0, 0.5) snaps it to exactly 0 and places the
		// players, so placement happens once per countdown. Afterwards time == 0 is what allows
		// the run-up below.
		if (time < 0.5f && time > 0) {
			time = 0.0f;
			basic_position_shot ();
		}
		
		if(time>0){
			time -= Time.deltaTime;
		}
		
		if (!this.GetComponent<Camera> ().bPenalty) {
			this.bRun=false;
			this.bKick=false;
			mySpeed=10.0f;			
			return;
		}
		if (!bKick & !bRun)
			GameObject.Find ("Ball").transform.position = position;
		if (bRun & GOkicker != null & time == 0 ) {
            GameObject.Find("Main Camera").GetComponent<Match>().lineRenderer.SetVertexCount(0);
			// Speed rises by 0.05 per frame up to 15, and each frame the kicker moves
			// mySpeed*deltaTime/12 forward. At the starting speed of 10 and 60 fps that is about
			// 0.014 units per frame.
			mySpeed+=0.05f;
			if(mySpeed>15.0f) mySpeed=15.0f;
			GOkicker.GetComponent<Player>().position = GameObject.Find("Ball").transform.position;
			GOkicker.GetComponent<Player>().bActivated=false;
			GOkicker.GetComponent<Player>().bBallOwner=false;
			GOkicker.GetComponent<Player>().transform.Translate(Vector3.forward*1.0f*mySpeed*Time.deltaTime/12.0f);
			GOkicker.GetComponent<Anim>().setAnimation("Run",false);
			// Within one unit of the ball the kick fires. Clearing bPenalty makes the check above
			// reset bRun, bKick and mySpeed on the next frame.
			if(Vector3.Distance(GOkicker.transform.position,GameObject.Find("Ball").transform.position)<1.0f){
				bRun=false;
				bKick=true;
				GameObject.Find("Main Camera").GetComponent<Ball>().lastBallOwner = GOkicker.GetComponent<Player>().hv;
                GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = true;
                GOkicker.GetComponent<Player> ().shot ();
                GameObject.Find("Main Camera").GetComponent<Ball>().LBO2 = GOkicker.gameObject;
                GameObject.Find("Main Camera").GetComponent<Camera>().bPenalty = false;
                bRun=false;
                GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = true;
            }
		}
		// Controller.bContinue starts the run-up; because it is read last, movement begins on the
		// following frame.
		if (GameObject.Find ("Main Camera").GetComponent<Controller> ().bContinue) {
			bRun=true;
		}
		
	}

	public void basic_position_shot() {
		string forAttackers = string.Empty;
		string forDefendrers = string.Empty;
		// The comparison ignores case, and any value other than "home" is treated as the visiting
		// side.
		if (ballOwner.ToLower () == "home") {
			forAttackers = "Home";
			forDefendrers = "Visitor";
		}
		else {
			forAttackers = "Visitor";
			forDefendrers  = "Home";
		}
		
		// Outfielders of both teams gather near x=82 when home kicks and near x=18 otherwise,
		// keeping their base z. The integer Random.Range gives offsets from -2 to 1.
		GameObject[] persons = GameObject.FindGameObjectsWithTag("Home");
		foreach (GameObject GO in persons) {
			if (GO.GetComponent<Player>().mark != "G") {
				if (ballOwner.ToLower()=="home"){
					GO.transform.position = new Vector3(82 + Random.Range(-2, 2),0 ,GO.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}else{
					GO.transform.position = new Vector3(18 + Random.Range(-2, 2),0 ,GO.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
			}
			else GO.transform.position = new Vector3(0,0 ,25);
		}
		persons = GameObject.FindGameObjectsWithTag("Visitor");
		foreach (GameObject GO in persons) {
			if (GO.GetComponent<Player>().mark != "G") {
				if (ballOwner.ToLower()=="home"){
					GO.transform.position = new Vector3(82 + Random.Range(-2, 2),0 ,GO.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}else{
					GO.transform.position = new Vector3(18 + Random.Range(-2, 2),0 ,GO.GetComponent<Player>().base_position.z + Random.Range(-2, 2));
				}
			}
			else GO.transform.position = new Vector3(100,0 ,25);
		}
		// The attacker with index 5 becomes the kicker, and if several match, the last one found
		// wins. It is placed two units behind the ball and faces the goal centre at x=100 or x=0.
		persons = GameObject.FindGameObjectsWithTag(forAttackers);
		foreach (GameObject GO in persons) {
			if (GO.GetComponent<Player>().index == 5) {
				GOkicker = GO.gameObject;
				if (forAttackers == "Home") {
					GOkicker.GetComponent<Player>().bActivated=true;
					GOkicker.transform.transform.position = new Vector3(87,0,25);
					GOkicker.transform.rotation = Quaternion.LookRotation (new Vector3(100.0f,0.0f,25.0f)-GOkicker.transform.transform.position);
				} else {
					GOkicker.transform.position = new Vector3(13,0,25);
					GOkicker.transform.rotation = Quaternion.LookRotation (new Vector3(0.0f,0.0f,25.0f)-GOkicker.transform.transform.position);
				}
			}
		}
		
		if (forAttackers == "Home") {
			GameObject.Find ("Ball").transform.position = new Vector3 (89, 0, 25);
		} else {
			GameObject.Find ("Ball").transform.position = new Vector3 (11, 0, 25);
		}
        GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
    }

	/// <summary>
	/// Offsets origin on the ground plane along a heading in degrees measured from +z toward +x.
	/// For example, distance 2 at 90 degrees from the origin gives (2, 0, 0).
	/// </summary>
	public Vector3 detour(Vector3 origin, float distance, float angle)
	{
		float z = origin.z + distance * Mathf.Cos (Mathf.Deg2Rad * angle);
		float x = origin.x + distance * Mathf.Sin (Mathf.Deg2Rad * angle);
		return new Vector3 (x, 0.0f, z);
	}

	void Start () {
        MainCamera = GameObject.Find("Main Camera");
	}
}
