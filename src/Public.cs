/*
 * Supplies shared helpers for a football match scene. It walks every object tagged "Home" or
 * "Visitor" to set player speed and animations, move players toward their target position, and
 * rank them by distance to the ball. It also clones a template object into ten extra players per
 * team, taking surnames from a team XML resource and base positions from a formation string
 * (mirrored for the visitor side), and computes a pass meeting point by intersecting two lines in
 * the x-z plane. Start must run before getPassPosition because it caches the ball and camera
 * objects, and Update refreshes the scale factors that tx and ty read.
 */
using UnityEngine;
using System;
using System.Xml;

public class Public : MonoBehaviour {
	

		/// <summary>
		/// Ratio of the current screen width and height to a 1280x800 reference, recomputed every
		/// frame in Update; both stay 0 until the first Update runs, so tx and ty return 0 before
		/// then.
		/// </summary>
		private float xi;
		private float yi;
	
		private GameObject Ball;
		private GameObject MainCamera;
	
		/// <summary>
		/// Loaded from Resources in Start.
		/// </summary>
		private Texture2D tWhite;
		private Texture2D tRedBrown;
		private Texture2D tBlack;
	
		/// <summary>
		/// Formation strings that player_position compares exactly against its seven known layouts;
		/// any other value gives every player the origin and an empty mark.
		/// </summary>
		public string setup_home="3-4-3";
		public string setup_visitor="4-4-2";
		
		
		void Update () {
			xi = Screen.width/1280.0f;
			yi = Screen.height/800.0f;
		}
		
		/// <summary>
		/// Every tagged object must carry a Player component, otherwise GetComponent returns null
		/// and the assignment throws.
		/// </summary>
		public void setfRSpeed(float speed)		{
			
			GameObject[] gos;	
			gos = GameObject.FindGameObjectsWithTag("Home");  
			foreach(GameObject go in gos){
			go.gameObject.GetComponent<Player>().fRspeed=speed;
			}
			
			gos = GameObject.FindGameObjectsWithTag("Visitor");  
			foreach(GameObject go in gos){
			go.gameObject.GetComponent<Player>().fRspeed=speed;
			}
			
		}
			
		public void toStandPosition()
		{
			GameObject[] gos;	
			gos = GameObject.FindGameObjectsWithTag("Home");  
			foreach(GameObject go in gos){
			go.gameObject.GetComponent<Anim>().setAnimation("Stand",false);
			}
			
			gos = GameObject.FindGameObjectsWithTag("Visitor");  
			foreach(GameObject go in gos){
			go.gameObject.GetComponent<Anim>().setAnimation("Stand",false);
			}
		}	
		
		/// <summary>
		/// Besides looping the "Wait_2" clip, stores the name in Player.animation, which
		/// goToPosition checks before moving a player.
		/// </summary>
		public void standPosition()
		{
			
			GameObject[] gos;	
			gos = GameObject.FindGameObjectsWithTag("Home");  
			foreach(GameObject go in gos){
			go.GetComponent<Anim>().setAnimation("Wait_2",true);
			go.GetComponent<Player>().animation="Wait_2";
			}
			
			gos = GameObject.FindGameObjectsWithTag("Visitor");  
			foreach(GameObject go in gos){
			go.GetComponent<Anim>().setAnimation("Wait_2",true);
			go.GetComponent<Player>().animation="Wait_2";
			}
			
		
		
		}
		
		/// <summary>
		/// Meant to be called repeatedly: each call moves a player one step only when its target is
		/// not the origin (used as "no target") and its recorded animation is "Run" or "Walk", and
		/// stops once it is within 0.3 units.
		/// </summary>
		public void goToPosition()
		{
			GameObject[] gos;	
			gos = GameObject.FindGameObjectsWithTag("Home");  
			
			foreach(GameObject go in gos){
			
			if(go.GetComponent<Player>().position!=new Vector3(0,0,0) && (go.GetComponent<Player>().animation=="Run" || go.GetComponent<Player>().animation=="Walk")){
			
			Vector3 direction=(go.GetComponent<Player>().position)-go.transform.position;
			if(Vector3.Distance(go.transform.position,go.GetComponent<Player>().position)>0.3f){
				// Slerp starts from this object's rotation, not the player's, and clamps Time.time
				// to 1, so after the first second of play the player simply faces its target.
				go.transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction) ,Time.time);
				// Step length along the player's forward axis; for example actualPerformance 1,
				// speed 6, percentageSpeed 1 and deltaTime 0.02 move it 0.02 units this frame.
				go.transform.Translate(Vector3.forward*go.GetComponent<Player>().actualPerformance*go.GetComponent<Player>().speed*Time.deltaTime/6*go.GetComponent<Player>().percentageSpeed);
				// Restarts the run clip once the child model's animation has stopped, and records
				// "Run".
				if(!go.transform.FindChild("Futbolero_genericAnm").animation.isPlaying){go.GetComponent<Anim>().setAnimation("Run",false);go.GetComponent<Player>().animation="Run";}
				}
			}
			}
			
			
			gos = GameObject.FindGameObjectsWithTag("Visitor");  
			
			foreach(GameObject go in gos){
			
			if(go.GetComponent<Player>().position!=new Vector3(0,0,0) && (go.GetComponent<Player>().animation=="Run" || go.GetComponent<Player>().animation=="Walk")){
			
			Vector3 direction=(go.GetComponent<Player>().position)-go.transform.position;
			if(Vector3.Distance(go.transform.position,go.GetComponent<Player>().position)>0.3f){
				go.transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(direction) ,Time.time);
				go.transform.Translate(Vector3.forward*go.GetComponent<Player>().actualPerformance*go.GetComponent<Player>().speed*Time.deltaTime/6*go.GetComponent<Player>().percentageSpeed);
			}
			}
			}
		}
		
		/// <summary>
		/// Needs the fields cached in Start; returns the origin when there is no receiver or no LBO
		/// object, which callers cannot tell apart from a real result at the origin.
		/// </summary>
		public Vector3 getPassPosition()
		{
			GameObject pToPlayer=MainCamera.GetComponent<Ball>().passToPlayerGO;
			GameObject pLBO=MainCamera.GetComponent<Ball>().LBO;
			if(pToPlayer==null ||pLBO==null)
			{
				return new Vector3(0,0,0);
			}
			Vector3 g1=Ball.transform.position-pLBO.transform.position;
			Vector3 g2=pToPlayer.transform.position-pLBO.transform.position;
			// Angle in degrees at LBO between the direction to the ball and the direction to the
			// receiver.
			float a=Vector3.Angle(g1,g2);
			Vector3 v11=pLBO.transform.position;
			// First line runs from LBO through the ball, extended 100 times that distance so it
			// acts as an unbounded line.
			Vector3 v12=pLBO.transform.position+(Ball.transform.position-pLBO.transform.position)*100;
			Vector3 v21=pToPlayer.transform.position;
			// Second line leaves the receiver 100 units along heading 90 minus that angle, using
			// detour's convention of degrees measured from +z toward +x.
			Vector3 v22=detour(pToPlayer.transform.position,100,90-a);
			
			Vector3 harmonica=priesecnik(v11,v12,v21,v22);
			return harmonica;
			
			
		}
		
		/// <summary>
		/// Intersects the two infinite lines through (vec11, vec12) and (vec21, vec22) using only x
		/// and z, ignoring y. Example: lines (0,0)-(2,2) and (0,2)-(2,0) give det -8 and return
		/// (1,0,1).
		/// </summary>
		public Vector3 priesecnik(Vector3 vec11,Vector3 vec12,Vector3 vec21,Vector3 vec22){
		
			float x11=vec11.x;
			float z11=vec11.z;
			float x12=vec12.x;
			float z12=vec12.z;
			float x21=vec21.x;
			float z21=vec21.z;
			float x22=vec22.x;
			float z22=vec22.z;
			
			float det = ((x11 - x12) * (z21 - z22)) - ((z11 - z12) * (x21 - x22));
               // Only exactly parallel lines give a zero determinant; they return the origin.
               if (det == 0)
               {return new Vector3(0,0,0);}


               float x = 0, z = 0;
               x = ((x21 - x22) * ((x11 * z12) - (z11 * x12)) - (x11 - x12) * ((x21 * z22) - (z21 * x22))) / det;
               z = ((z21 - z22) * ((x11 * z12) - (z11 * x12)) - (z11 - z12) * ((x21 * z22) - (z21 * x22))) / det;
				return new Vector3(x,0,z);
			}
			
		/// <summary>
		/// Any hv other than "home" is treated as the visitor team; the local Ball variable hides
		/// the cached field and is looked up again by name.
		/// </summary>
		public void setPlayerDistanceToBall(string hv)
		{
			
			GameObject Ball=GameObject.Find("Ball");
			string hvht=string.Empty;
			if(hv=="home"){
				hvht="Home";}else{hvht="Visitor";
			}
			
			GameObject[] gos;	
			gos = GameObject.FindGameObjectsWithTag(hvht); 
			foreach(GameObject go in gos){
				go.GetComponent<Player>().distanceToBall=Vector3.Distance(Ball.transform.position,go.transform.position);	
			}
			
			float fMinDist=1000000;
			float fPreviousfMinDist=0;
			// Eleven passes; each one finds the smallest distance strictly above the previous
			// pass's minimum and writes rank i+1. Players briefly ranked while the running minimum
			// is still falling are overwritten in later passes. Among tied distances only the
			// first one met gets a rank, and a player at distance 0 or beyond the eleventh rank
			// keeps its old value.
			for(int i=0;i<11;i++){
					
				foreach(GameObject go in gos){
					if(go.GetComponent<Player>().distanceToBall < fMinDist && go.GetComponent<Player>().distanceToBall > fPreviousfMinDist)
					{
						fMinDist=go.GetComponent<Player>().distanceToBall;
						go.GetComponent<Player>().distanceOrderToBall=i+1;
						
					}
				}
				
				fPreviousfMinDist=fMinDist;
			fMinDist=1000000;
			}
			

		
		}
		
		/// <summary>
		/// The scene objects "Player_home" and "Player_visitor" stay as the goalkeepers (mark "G",
		/// subIndex "1"), and each is cloned for indices 2 to 11. Find keeps returning the template
		/// because Unity names clones with a "(Clone)" suffix.
		/// </summary>
		public void create_players(){
			 	
			string mark;
			int strenght=0;
			
			GameObject.Find("Player_home").GetComponent<Player>().surname=getValFromXML("home","G","1",out strenght);
			GameObject.Find("Player_home").GetComponent<Player>().strenght=strenght;
			for(int i=2;i<12;i++){
				
				GameObject go=Instantiate(GameObject.Find("Player_home")) as GameObject; 
				go.GetComponent<Player>().index=i;
				// Called with bStart false and an empty owner, so owner differs from hv and
				// player_position caps every base x at 40 before mirroring.
				go.GetComponent<Player>().base_position=player_position(i,"home",false,string.Empty,out go.GetComponent<Player>().mark,out mark);
				// The integer Range(-1,1) returns -1 or 0, so x is 47.6 or 48.6; z falls back from
				// -6 by i times a random 0.3 to 0.8, for example between -9.3 and -14.8 for i =
				// 11.
				go.GetComponent<Player>().transform.position=new Vector3(48.6f+UnityEngine.Random.Range(-1,1),0,-6-(i*UnityEngine.Random.Range(0.3f,0.8f)));
				go.GetComponent<Anim>().setAnimation("Wait_2",false);
				go.gameObject.GetComponent<Player>().surname=getValFromXML("home",go.GetComponent<Player>().mark,mark,out strenght);
				go.gameObject.GetComponent<Player>().strenght=strenght;
				// getValFromXML always reports 5000, so divide works out to 0.6 + 0.4*5000/9000,
				// about 0.822.
				go.gameObject.GetComponent<Player>().divide=0.6f + 0.4f * strenght/9000;
			}
			
			
			GameObject.Find("Player_visitor").GetComponent<Player>().surname=getValFromXML("visitor","G","1",out strenght);
			GameObject.Find("Player_visitor").GetComponent<Player>().strenght=strenght;
				for(int i=2;i<12;i++){
				
				GameObject go=Instantiate(GameObject.Find("Player_visitor")) as GameObject; 
				go.GetComponent<Player>().index=i;
				go.GetComponent<Player>().base_position=player_position(i,"visitor",false,string.Empty,out go.GetComponent<Player>().mark,out mark);
				go.GetComponent<Player>().transform.position=new Vector3(50.6f+UnityEngine.Random.Range(-1,1),0,-6-(i*UnityEngine.Random.Range(0.3f,0.8f)));
				go.GetComponent<Anim>().setAnimation("Wait_2",false);
				go.gameObject.GetComponent<Player>().surname=getValFromXML("visitor",go.GetComponent<Player>().mark,mark,out strenght);
				go.gameObject.GetComponent<Player>().strenght=strenght;
				go.gameObject.GetComponent<Player>().divide=0.6f + 0.4f * strenght/9000;
			
				}
			
			}

		/// <summary>
		/// Loads "xml/" plus the team ID from the Match component on Main Camera. It scans the
		/// children of the document's last node and returns the Surname of the first child whose
		/// Mark and Index texts both match. A child missing an element throws and is skipped, and
		/// any outer failure, such as a missing resource or malformed XML, ends in an empty string.
		/// strenght is 5000 on every path.
		/// </summary>
		public string getValFromXML(string hv, string mark, string subIndex, out int strenght){
		strenght=5000;
		try{
		TextAsset xmltext;
		
		XmlDocument doc=new XmlDocument();
		// Setting XmlResolver to null stops the parser from resolving external resources
		// referenced by the XML.
		doc.XmlResolver=null;
			if(hv=="home")
			{xmltext =(TextAsset)Resources.Load("xml/"+GameObject.Find("Main Camera").GetComponent<Match>().TeamIDHome); doc.LoadXml(xmltext.text);}
			else
			{xmltext =(TextAsset)Resources.Load("xml/"+GameObject.Find("Main Camera").GetComponent<Match>().TeamIDVisitors); doc.LoadXml(xmltext.text);}
			XmlNode node=doc.LastChild;
		for(int i=0;i<node.ChildNodes.Count;i++)
		{
			XmlNode subNode=node.ChildNodes[i];
			try{
			
			if(subNode["Mark"].InnerText==mark && subNode["Index"].InnerText==subIndex){
				
			return subNode["Surname"].InnerText;}
			}catch(Exception){
			
			}
			}
		
		}catch(Exception){
		
		}
		
		return string.Empty;
		}
			
		/// <summary>
		/// Returns the home-side base point, mark and subIndex for index 1 to 11; any other index
		/// or formation leaves the origin, an empty mark and subIndex "0". Kickoff adjustments
		/// apply only when bStart is true.
		/// </summary>
		public Vector3 player_position(int index,string hv,bool bStart,string owner,out string mark,out string subIndex){
			
			string setup=string.Empty;
			subIndex="0";

			Vector3 v3=new Vector3(0,0,0);
			mark=string.Empty;
			if(hv=="home")
				{setup=setup_home;}
			else
				{setup=setup_visitor;}
				
			if(setup=="5-3-2"){
				if(index==1){v3=new Vector3(1,0,25);mark="G";subIndex="1";}
				else if(index==2){v3=new Vector3(21,0,13);mark="CW";subIndex="1";}
				else if(index==3){v3=new Vector3(13,0,19);mark="C";subIndex="1";}
				else if(index==4){v3=new Vector3(13,0,25);mark="C";subIndex="2";}
				else if(index==5){v3=new Vector3(13,0,31);mark="C";subIndex="3";}
				else if(index==6){v3=new Vector3(21,0,37);mark="CW";subIndex="2";}
				else if(index==7){v3=new Vector3(39,0,15);mark="W";subIndex="1";}
				else if(index==8){v3=new Vector3(29,0,25);mark="M";subIndex="1";}
				else if(index==9){v3=new Vector3(39,0,35);mark="W";subIndex="2";}
				else if(index==10){v3=new Vector3(50,0,30);mark="F";subIndex="1";}
				else if(index==11){v3=new Vector3(50,0,20);mark="F";subIndex="2";}
			}
			
			if(setup=="5-4-1"){
				if(index==1){v3=new Vector3(1,0,25);mark="G";subIndex="1";}
				else if(index==2){v3=new Vector3(21,0,13);mark="CW";subIndex="1";}
				else if(index==3){v3=new Vector3(13,0,19);mark="C";subIndex="1";}
				else if(index==4){v3=new Vector3(13,0,25);mark="C";subIndex="2";}
				else if(index==5){v3=new Vector3(13,0,31);mark="C";subIndex="3";}
				else if(index==6){v3=new Vector3(21,0,37);mark="CW";subIndex="2";}
				else if(index==7){v3=new Vector3(39,0,15);mark="W";subIndex="1";}
				else if(index==8){v3=new Vector3(29,0,20);mark="M";subIndex="1";}
				else if(index==9){v3=new Vector3(29,0,30);mark="M";subIndex="2";}
				else if(index==10){v3=new Vector3(39,0,35);mark="W";subIndex="2";}
				else if(index==11){v3=new Vector3(50,0,25);mark="F";subIndex="1";}
			}
			if(setup=="4-4-2"){
				if(index==1){v3=new Vector3(1,0,25);mark="G";subIndex="1";}
				else if(index==2){v3=new Vector3(21,0,13);mark="CW";subIndex="1";}
				else if(index==3){v3=new Vector3(13,0,21);mark="C";subIndex="1";}
				else if(index==4){v3=new Vector3(13,0,29);mark="C";subIndex="2";}
				else if(index==5){v3=new Vector3(21,0,37);mark="CW";subIndex="2";}
				else if(index==6){v3=new Vector3(39,0,15);mark="W";subIndex="1";}
				else if(index==7){v3=new Vector3(29,0,20);mark="M";subIndex="1";}
				else if(index==8){v3=new Vector3(29,0,30);mark="M";subIndex="2";}
				else if(index==9){v3=new Vector3(39,0,35);mark="W";subIndex="2";}
				else if(index==10){v3=new Vector3(50,0,30);mark="F";subIndex="1";}
				else if(index==11){v3=new Vector3(50,0,20);mark="F";subIndex="2";}
			}
			
			if(setup=="4-5-1"){
				if(index==1){v3=new Vector3(1,0,25);mark="G";subIndex="1";}
				else if(index==2){v3=new Vector3(21,0,13);mark="CW";subIndex="1";}
				else if(index==3){v3=new Vector3(13,0,21);mark="C";subIndex="1";}
				else if(index==4){v3=new Vector3(13,0,29);mark="C";subIndex="2";}
				else if(index==5){v3=new Vector3(21,0,37);mark="CW";subIndex="2";}
				else if(index==6){v3=new Vector3(39,0,15);mark="W";subIndex="1";}
				else if(index==7){v3=new Vector3(29,0,17);mark="M";subIndex="1";}
				else if(index==8){v3=new Vector3(29,0,25);mark="M";subIndex="2";}
				else if(index==9){v3=new Vector3(29,0,33);mark="M";subIndex="3";}
				else if(index==10){v3=new Vector3(39,0,35);mark="W";subIndex="2";}
				else if(index==11){v3=new Vector3(50,0,25);mark="F";subIndex="1";}
			}
			
			if(setup=="3-5-2"){
				if(index==1){v3=new Vector3(1,0,25);mark="G";subIndex="1";}
				else if(index==2){v3=new Vector3(21,0,16);mark="CW";subIndex="1";}
				else if(index==3){v3=new Vector3(13,0,25);mark="C";subIndex="1";}
				else if(index==4){v3=new Vector3(21,0,34);mark="CW";subIndex="2";}
				else if(index==5){v3=new Vector3(39,0,15);mark="W";subIndex="1";}
				else if(index==6){v3=new Vector3(29,0,17);mark="M";subIndex="1";}
				else if(index==7){v3=new Vector3(29,0,25);mark="M";subIndex="2";}
				else if(index==8){v3=new Vector3(29,0,33);mark="M";subIndex="3";}				
				else if(index==9){v3=new Vector3(39,0,35);mark="W";subIndex="2";}
				else if(index==10){v3=new Vector3(50,0,30);mark="F";subIndex="1";}
				else if(index==11){v3=new Vector3(50,0,20);mark="F";subIndex="2";}
			}
			
			
			if(setup=="4-3-3"){
				if(index==1){v3=new Vector3(1,0,25);mark="G";subIndex="1";}
				else if(index==2){v3=new Vector3(21,0,13);mark="CW";subIndex="1";}
				else if(index==3){v3=new Vector3(13,0,21);mark="C";subIndex="1";}
				else if(index==4){v3=new Vector3(13,0,29);mark="C";subIndex="2";}
				else if(index==5){v3=new Vector3(21,0,37);mark="CW";subIndex="2";}
				else if(index==6){v3=new Vector3(34,0,15);mark="W";subIndex="1";}
				else if(index==7){v3=new Vector3(29,0,25);mark="M";subIndex="1";}
				else if(index==8){v3=new Vector3(34,0,35);mark="W";subIndex="2";}
				else if(index==9){v3=new Vector3(48,0,18);mark="F";subIndex="1";}
				else if(index==10){v3=new Vector3(48,0,25);mark="F";subIndex="2";}
				else if(index==11){v3=new Vector3(48,0,34);mark="F";subIndex="3";}
			}
			
			if(setup=="3-4-3"){
				if(index==1){v3=new Vector3(1,0,25);mark="G";subIndex="1";}
				else if(index==2){v3=new Vector3(21,0,13);mark="CW";subIndex="1";}
				else if(index==3){v3=new Vector3(13,0,25);mark="C";subIndex="1";}			
				else if(index==4){v3=new Vector3(21,0,37);mark="CW";subIndex="2";}
				else if(index==5){v3=new Vector3(34,0,15);mark="W";subIndex="1";}
				else if(index==6){v3=new Vector3(29,0,20);mark="M";subIndex="1";}
				else if(index==7){v3=new Vector3(29,0,30);mark="M";subIndex="2";}
				else if(index==8){v3=new Vector3(34,0,35);mark="W";subIndex="2";}
			
				else if(index==9){v3=new Vector3(48,0,18);mark="F";subIndex="1";}
				else if(index==10){v3=new Vector3(48,0,25);mark="F";subIndex="2";}
				else if(index==11){v3=new Vector3(48,0,34);mark="F";subIndex="3";}
			}
			
			// Kickoff adjustments for the side named by owner: index 9 is held at x 44, and
			// indices 10 and 11 move to fixed spots near the centre.
			if(bStart && (owner==hv) && index==9 && v3.x>44)
			{
				v3=new Vector3(44,0,v3.z);
			}
			
			if(bStart && (owner==hv) && index==10 )
			{
				v3=new Vector3(49.8f,0,25.3f);
			}
			
			if(bStart && (owner==hv) && index==11 )
			{
				v3=new Vector3(49,0,22);
				GameObject go=null;
				string str="";
				if(hv.ToLower()=="home"){str="Home";}else{str="Visitor";}
				GameObject[] gos=GameObject.FindGameObjectsWithTag(str); 
				foreach(GameObject g in gos)
				{
					if(g.GetComponent<Player>().index==11)
					{
					// Makes the team's index-11 player the pass receiver; if several carry index
					// 11, the last one found wins.
					GameObject.Find("Main Camera").GetComponent<Ball>().passToPlayerGO=g.gameObject;
					}
				}
				
			}
			
			
			// At kickoff any x above 49.8 becomes 42 (x plus (-x + 42)). Index 10 at exactly 49.8
			// and index 11 at 49 are left in place.
			if(bStart && v3.x>49.8)
			{
				if(bStart)
				{
				v3+=new Vector3(-v3.x+50-8,0,0);
				}
			}
			// The side that is not the owner never goes past x 40.
			if(owner!=hv  && v3.x>40){v3=new Vector3(40,0,v3.z);}
			if(hv=="home")
			{
				return v3;
			}else{
			// Mirrors across x = 50 and keeps z, because (100, 0, 2z) - (x, 0, z) = (100 - x, 0,
			// z); the visitor goalkeeper (1,0,25) becomes (99,0,25).
			return new Vector3(100,0,v3.z*2)-v3;
			}
		}	
		
		/// <summary>
		/// Objects are looked up by name, so "Ball" and "Main Camera" must exist when the scene
		/// starts.
		/// </summary>
		void Start () {
	
			Ball=GameObject.Find("Ball").gameObject;
			MainCamera=GameObject.Find("Main Camera").gameObject;
			tWhite = (Texture2D)Resources.Load("white");
			tBlack=(Texture2D)Resources.Load("black");
			tRedBrown=(Texture2D)Resources.Load("red_brown");
			
			
		}
		
		


    
	   /// <summary>
	   /// Point at the given distance from origin along a heading in degrees measured from +z
	   /// toward +x, with y set to 0; for example angle 0 gives origin plus (0,0,100) and angle 90
	   /// gives origin plus (100,0,0).
	   /// </summary>
	   public Vector3 detour(Vector3 origin, float distance, float angle)
		{
			float z=origin.z+distance*Mathf.Cos(angle*Mathf.Deg2Rad);
			float x =origin.x+distance*Mathf.Sin(angle*Mathf.Deg2Rad);
			
			return new Vector3(x,0,z);
		}
	
	
	   /// <summary>
	   /// Scales a coordinate from the 1280-wide reference to the screen and truncates it; on a
	   /// 1920-pixel screen xi is 1.5, so tx(100) returns 150.
	   /// </summary>
	   public int tx(int cx)
		{  
			return (int)(cx * xi);
		}  
	
		/// <summary>
		/// Same as tx for heights against the 800-pixel reference.
		/// </summary>
		public int ty(int cy) 
		{ 
			return (int)(cy *yi ); 
		}   
	

		  
}
