/*
 * Runs the pre-match home menu of a Unity scene with immediate-mode GUI. Start restores the last
 * chosen team names, formations, shirt codes and team IDs from PlayerPrefs, loads the menu
 * textures, and reads the xml/teams text asset into parallel arrays. Update moves the slide-in
 * offset and spreads the dotted background lines apart. OnGUI draws the menu and opens one of four
 * overlays (home or visitor team list, home or visitor formation grid) through boolean flags,
 * writing each choice back into the fields. The start button copies the choices to the Match and
 * Public components, saves them, dresses the tagged players and switches scene; after that bHome
 * is false, so Update and OnGUI return at once.
 */
using UnityEngine;
using System;
using System.Xml;
 
/// <summary>
/// Needs Public, Match, SceneArrive, PlayerPreview and Camera components on the same GameObject,
/// and scene objects named "Music" and "Ding" that carry audio sources.
/// </summary>
public class Home : MonoBehaviour {
    /// <summary>
    /// Gates both Update and OnGUI. Start sets it true and the start button sets it false; nothing
    /// in this class sets it back to true.
    /// </summary>
    public bool bHome;
    private Texture2D bg;
    private Texture2D home;
    private Texture2D scoreboard;
    public Texture2D scoreboardEnd;
    private Texture2D like;
    private Texture2D setup;
    private Texture2D logo;
    private Texture2D about;
    private Texture2D synchronize;
    private Texture2D visitors;
    private Texture2D t343, t352, t433, t442, t451, t532, t541;
    private Texture2D tex;
     
    private Texture2D line;
    
    //Home teams
    private Texture2D[] Flag = new Texture2D[249];
    private Texture2D[] FlagCountry = new Texture2D[249];
    
    private string[] UserID = new string[249];
    private string[] Country = new string[249];
    private string[] LeagueCountry = new string[249];
    private string[] Login = new string[249];
    private string[] TeamID = new string[249];
    private string[] TeamName = new string[249];
    private string[] LeagueID = new string[249];
    private string[] League = new string[249];
    private string[] Percent = new string[249];
    private string[] Shirt = new string[249];
    
    
    /// <summary>
    /// Holds the Time.fixedTime of the last scroll step, so held arrows move the list at most one
    /// row per 0.05 s.
    /// </summary>
    private float dellayTime = 0;
    
    /// <summary>
    /// The first team-list slot shown in the list view, kept between 0 and 219 by the arrow
    /// handlers.
    /// </summary>
    private int index = 0;
    
    private Font fontNormal;
    /// <summary>
    /// The horizontal slide offset in design units. It starts at -800 and Update brings it to
    /// exactly 0. The scoreboard texts and the start button appear only once it is 0.
    /// </summary>
    private float x = -800;
    /// <summary>
    /// Grows by 30 every Update frame and is added to the slide speed, so the slide keeps
    /// accelerating.
    /// </summary>
    private float constanta = 0;
    /// <summary>
    /// The pixel offset that pulls the two halves of the dotted background apart. It grows by 150
    /// per frame until it passes 10,000,000.
    /// </summary>
    private float constantaLine = 0;
    public Texture2D TeamHomeDress, TeamVisitorsDress;
    public Texture2D logoHome, logoVisitors;
    /// <summary>
    /// These defaults stay in use when PlayerPrefs holds nothing, or an empty string, for the key.
    /// </summary>
    public string TeamHomeName = "Ankara Club";
    public string TeamVisitorsName = "SC Neusiedl 1919";
    private string TeamHomeSetup = "4-4-2";
    private string TeamVisitorsSetup = "4-4-2";
    /// <summary>
    /// The first character picks the players' shirt texture, so "1_2" gives shirts/home_1. The
    /// whole string picks the shirt preview texture shirts/1_2 in loadLogo.
    /// </summary>
    public string TeamHomeDressText = "1_2";
    public string TeamVisitorsDressText = "5_5";
    /// <summary>
    /// Kept as floats and turned into asset paths through float ToString, so 1147 looks up
    /// "logo/1147".
    /// </summary>
    public float TeamIDHome = 1147;
    public float TeamIDVisitors = 347;
    
    /// <summary>
    /// Any of these four flags opens the overlay. A row click, a formation click or the close
    /// button clears them.
    /// </summary>
    private bool bDisplayHomeTeams = false;
    private bool bDisplayVisitorsTeams = false;    
    
    private bool bDisplayHomeSetup = false;
    private bool bDisplayVisitorsSetup = false;
    
    /// <summary>
    /// The overlay panel size in design units. It is grown the first time an overlay opens and is
    /// never reset, so later openings start at full size.
    /// </summary>
    private float resize_x = 0;
    private float resize_y = 0;
    private Texture2D arrow_up;
    private Texture2D arrow_down;
    
    
    private Texture2D bg_line, bgg;    
    /// <summary>
    /// Hides the main buttons and scoreboard, and enables the team list, only once the panel has
    /// reached full size.
    /// </summary>
    private bool bSubmenuOn = false;

    /// <summary>
    /// The PlayerPrefs values are read before loadLogo runs, so the logos and shirt previews match
    /// the restored IDs and dress codes.
    /// </summary>
    void Start() {
        GameObject.Find("Music").audio.Play();
        // PlayerPrefs.GetString returns an empty string for a missing key, so this test keeps the
        // field default on a first run.
        if (readValueString("TeamHomeName") != string.Empty) {
            TeamHomeName = readValueString("TeamHomeName");
        }
        
        if (readValueString("TeamVisitorsName") != string.Empty) {
            TeamVisitorsName = readValueString("TeamVisitorsName");   
        }
        
        if (readValueString("TeamHomeSetup") != string.Empty) {
            TeamHomeSetup = readValueString("TeamHomeSetup");   
        }
        
        if (readValueString("TeamVisitorsSetup") != string.Empty) {
            TeamVisitorsSetup = readValueString("TeamVisitorsSetup");   
        }
        
        if (readValueString("TeamHomeDressText") != string.Empty) {
            TeamHomeDressText = readValueString("TeamHomeDressText");   
        }
        
        if (readValueString("TeamVisitorsDressText") != string.Empty) {
            TeamVisitorsDressText = readValueString("TeamVisitorsDressText");   
        }
        
        // TryParse writes 0 into the field when the stored text is not a number, so a bad saved
        // value gives ID 0, not the default 1147.
        if (readValueString("TeamIDHome") != string.Empty) {
            float.TryParse(readValueString("TeamIDHome"), out TeamIDHome);
        }
        
        if (readValueString("TeamIDVisitors") != string.Empty) {
            float.TryParse(readValueString("TeamIDVisitors"), out TeamIDVisitors);
        }
        
        bHome = true;
        
        bg =  (Texture2D)Resources.Load("menu/background");        
        logo =  (Texture2D)Resources.Load("menu/logo");
        
        scoreboard =  (Texture2D)Resources.Load("menu/scoreboard");
        scoreboardEnd =  (Texture2D)Resources.Load("menu/scoreboardEnd");
        like =  (Texture2D)Resources.Load("menu/like");
        
        setup =  (Texture2D)Resources.Load("menu/setup");
        about =  (Texture2D)Resources.Load("menu/about");
        synchronize =  (Texture2D)Resources.Load("menu/synchronize");
        
        home =  (Texture2D)Resources.Load("menu/home");
        visitors =  (Texture2D)Resources.Load("menu/visitors");
        
        line =  (Texture2D)Resources.Load("menu/line");
        fontNormal = (Font)Resources.Load("tahoma",typeof(Font));
        
        t343 =  (Texture2D)Resources.Load("formation/3-4-3");
        t352 =  (Texture2D)Resources.Load("formation/3-5-2");
        t433 =  (Texture2D)Resources.Load("formation/4-3-3");
        t442 =  (Texture2D)Resources.Load("formation/4-4-2");
        t451 =  (Texture2D)Resources.Load("formation/4-5-1");
        t532 =  (Texture2D)Resources.Load("formation/5-3-2");
        t541 =  (Texture2D)Resources.Load("formation/5-4-1");
        
        loadLogo();
        
        
        arrow_up = (Texture2D)Resources.Load("menu/arrow_up");
        arrow_down = (Texture2D)Resources.Load("menu/arrow_down");
        tex = (Texture2D)Resources.Load("menu/x");
        
        bg_line = (Texture2D)Resources.Load("menu/bg_line");
        bgg =  (Texture2D)Resources.Load("menu/bg");
        
        // The returned string is ignored; only the arrays it fills matter.
        getTeamsXML();
    }
    
    /// <summary>
    /// IMGUI calls this several times per frame, for layout, repaint and each input event. Every
    /// pass must rebuild the same controls in the same order, and GUI.Button reports a click only
    /// on the event pass that carries it.
    /// </summary>
    void OnGUI() {
        GUI.depth = 0;
        
        // After the match starts, nothing of the menu is drawn or handled.
        if (!bHome) {
            return;   
        }
        
         print("width: " + Screen.width + ", screen height: " + Screen.height);
        
        //Backgorund
        GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), bg);
        
        //ico
        GUI.DrawTexture(new Rect(tx(25), ty(40), tx(426), ty(46)), logo);
                
        // This reads the value left by the previous pass, because bSubmenuOn is recomputed further
        // down in the overlay block.
        if (!bSubmenuOn) {
            //Button home
            GUI.DrawTexture(new Rect(0 + tx((int)x), ty(184), tx(441), ty(93)), home);
            
            if (GUI.Button(new Rect(0 + tx((int)x), ty(184), tx(441), ty(93)), string.Empty,new GUIStyle())) {
                bDisplayHomeTeams = true;
                GameObject.Find("Ding").audio.Play();
                print("bDisplayHomeTeams");
            }
            
            GUI.DrawTexture(new Rect(tx(0) + tx((int)x), ty(275), tx(365), ty(76)), setup);
            
            if (GUI.Button(new Rect(tx(0) + tx((int)x), ty(275), tx(365), ty(76)), string.Empty, new GUIStyle())) {
                bDisplayHomeSetup = true;  
                GameObject.Find("Ding").audio.Play();
            }
            
            GUI.DrawTexture(new Rect(0 + tx((int)x), ty(354), tx(441), ty(93)), visitors);
            
            if (GUI.Button(new Rect(0 + tx((int)x), ty(354), tx(441), ty(93)), string.Empty, new GUIStyle())) {
                bDisplayVisitorsTeams = true;
                GameObject.Find("Ding").audio.Play();
            }
            
            GUI.DrawTexture(new Rect(tx(0) + tx((int)x), ty(445), tx(365), ty(76)), setup);
            
            if (GUI.Button(new Rect(tx(0) + tx((int)x), ty(445), tx(365), ty(76)), string.Empty, new GUIStyle())) {
                bDisplayVisitorsSetup = true;  
                GameObject.Find("Ding").audio.Play();
            }
            
            
            //GUI on scoreboard
            GUI.DrawTexture(new Rect(tx(500) - 1 * tx((int)x), ty(147), tx(768), ty(607)), scoreboard);
        }
        
        //Background Dots
        for (int j = 0; j < Screen.height; j += 2) {
            GUI.DrawTexture(new Rect(0 - constantaLine, j, Screen.width/2, 1), line);
            GUI.DrawTexture(new Rect(Screen.width/2 + constantaLine, j, Screen.width/2, 1), line);   
        }
        
        // The exact equality holds because Update snaps x to 0 once it reaches or passes zero.
        if (!bSubmenuOn && x == 0) {
            GUI.Label(new Rect(tx(533), ty(181), tx(362), ty(77)), TeamHomeName, labelWhiteBoard());
            GUI.Label(new Rect(tx(875), ty(181), tx(362), ty(77)), TeamVisitorsName, labelWhiteBoard());
            // Each logo is centred on design point (721,363) or (1052,363) by subtracting half of
            // its 150-unit size.
            GUI.DrawTexture(new Rect(tx(721) - tx(75), ty(363) - ty(75), tx(150), ty(150)), logoHome);
            GUI.DrawTexture(new Rect(tx(1052) - tx(75), ty(363) - ty(75), tx(150), ty(150)), logoVisitors);
            
            GUI.Label(new Rect(tx(616), ty(459), tx(224), ty(66)), TeamHomeSetup, labelWhiteBoard());
            GUI.Label(new Rect(tx(934), ty(459), tx(224), ty(66)), TeamVisitorsSetup, labelWhiteBoard());
            // The invisible start button over the lower part of the scoreboard.
            if (GUI.Button(new Rect(tx(664), ty(621), tx(424), ty(94)), string.Empty,new GUIStyle())) {
                // Clears surname slots 1 to 11 on both components. Slot 0 is left as it is.
                for (int i = 1; i < 12; i++) {
                    GetComponent<SceneArrive>().surnames[i] = string.Empty;
                    GetComponent<PlayerPreview>().surnames[i] = string.Empty;
                }
                
                bHome = false;
                GetComponent<Match>().minute = 0;
                GetComponent<Match>().bCanPlay = false;
                GetComponent<Match>().half = 1;
                
                    GetComponent<Match>().TeamIDHome = TeamIDHome;
                    GetComponent<Match>().TeamIDVisitors = TeamIDVisitors;
                    // The three-letter code comes from the stripped name. "Ankara Club" becomes
                    // "AnkaraClub" and then "ANK"; "SC Neusiedl 1919" becomes "SCN". If both codes
                    // match, the visitor gets two letters and a star, as in "ANK" against "AN*".
                    // The stripped name needs at least three characters for Substring(0, 3).
                    GetComponent<Match>().TeamHomeName = safeTeamName(TeamHomeName).Substring(0, 3).ToUpper();
                    
                    if (safeTeamName(TeamHomeName).Substring(0, 3).ToUpper() == safeTeamName(TeamVisitorsName).Substring(0, 3).ToUpper()) {
                        GetComponent<Match>().TeamVisitorName = safeTeamName(TeamVisitorsName).Substring(0, 2).ToUpper() + "*";    
                    } else {
                        GetComponent<Match>().TeamVisitorName = safeTeamName(TeamVisitorsName).Substring(0, 3).ToUpper();
                    }
                    
                    GetComponent<Public>().setup_home = TeamHomeSetup;
                    GetComponent<Public>().setup_visitor = TeamVisitorsSetup;
                    
                    // These are saved so that Start restores the same choices on the next run.
                    saveValueString("TeamHomeName", TeamHomeName);
                    saveValueString("TeamVisitorsName", TeamVisitorsName);
                    saveValueString("TeamHomeSetup", TeamHomeSetup);
                    saveValueString("TeamVisitorsSetup", TeamVisitorsSetup);
                    saveValueString("TeamHomeDressText", TeamHomeDressText);
                    saveValueString("TeamVisitorsDressText", TeamVisitorsDressText);
                    saveValueString("TeamIDHome", TeamIDHome.ToString());
                    saveValueString("TeamIDVisitors", TeamIDVisitors.ToString());
                    
                    GetComponent<Match>().minute = 0;
                    GetComponent<Match>().GoalHome = 0;
                    GetComponent<Match>().GoalVisitor = 0;
                    GetComponent<Match>().HomeScores = string.Empty;
                    GetComponent<Match>().VisitorScores = string.Empty;
                    
                    // For every object tagged Home, material slot 1 of the child mesh at this
                    // fixed path gets the shirt chosen by the first character of the dress code.
                    GameObject[] players = GameObject.FindGameObjectsWithTag("Home");
                    foreach(GameObject player in players) {
                        print("1.change dress " + TeamHomeDressText);
                        player.transform.FindChild("Futbolero_genericAnm").transform.FindChild("futboller_v061_300.Shape001").renderer.materials[1].mainTexture = (Texture2D)Resources.Load("shirts/home_" + TeamHomeDressText.Substring(0,1));
                    }
                    
                    players = GameObject.FindGameObjectsWithTag("Visitor");
                    foreach(GameObject player in players) {
                        print("2. change dress " + TeamVisitorsDressText);
                        player.transform.FindChild("Futbolero_genericAnm").transform.FindChild("futboller_v061_300.Shape001").renderer.materials[1].mainTexture = (Texture2D)Resources.Load("shirts/visitor_" + TeamVisitorsDressText.Substring(0,1));   
                    }
                    
                    // The scene switch comes last, after the match state, setups and shirts are
                    // already in place.
                    GetComponent<Camera>().setNewScene("bSceneArrive");
                    print("ok");
            }
        }
        
        
        // This block runs on every pass while any overlay flag is set, and forces bSubmenuOn on
        // before the size check below.
        if (bDisplayHomeTeams | bDisplayVisitorsTeams | bDisplayHomeSetup | bDisplayVisitorsSetup) {
            bSubmenuOn = true;
            
            
            bool t1 = false;
            bool t2 = false;
            
            // On the first pass resize_x is set straight to 1200, because the addition is
            // overwritten. From the second pass on, t1 is true.
            if (resize_x < 1200) {
                resize_x += 100f;
                resize_x = 1200f;   
            } else {
                t1 = true;   
            }
           
            // The height grows 0, 144, 288, 432, 576, 720 over five passes. On the sixth pass 720
            // is no longer below 630, so it is clamped to 630 and t2 becomes true.
            if (resize_y < 630) {
                resize_y += 144f;   
            } else {
                t2 = true;
                resize_y = 630f;
            }
            
            // The panel counts as open only when both sizes are done. Until then bSubmenuOn is
            // false, which keeps the team list hidden while the panel grows.
            if (t1 & t2) {
                bSubmenuOn = true;
            } else {
                bSubmenuOn = false;
            }
            
            
            
            // The panel is centred on the screen at its current size and moved down by ty(35).
            GUI.DrawTexture(new Rect(Screen.width/2 - tx((int)resize_x) / 2,Screen.height/2 - ty((int)resize_y) / 2 + ty(35), tx((int)resize_x), ty((int)resize_y)), bgg);
            
            // The formation grid is drawn even while the panel is growing. It holds seven 250×256
            // thumbnails, four in a row above the screen centre and three below. Each click sets
            // the home or visitor formation, depending on which setup flag is open, and then
            // closes the overlay.
            if (bDisplayHomeSetup | bDisplayVisitorsSetup) {
                GUI.Label(new Rect(Screen.width/2 - tx(250) - tx(250) - tx(40),Screen.height/2 - ty(10) + ty(5), tx(245), ty(20)), "3-4-3", labelWhiteSmallMiddle());
                GUI.DrawTexture(new Rect(Screen.width/2 - tx(250) - tx(250) - tx(40),Screen.height/2 - ty(10) - ty(256), tx(250), ty(256)), t343);
                
                // bDisplayHomeSetup decides the side. If it is false, the visitor setup flag must
                // be the open one.
                if (GUI.Button(new Rect(Screen.width/2 - tx(250) - tx(250) - tx(40),Screen.height/2 - ty(10) - ty(256), tx(250), ty(256)), string.Empty, new GUIStyle())) {
                    if (bDisplayHomeSetup) {
                        TeamHomeSetup = "3-4-3";
                    } else {
                        TeamVisitorsSetup = "3-4-3";   
                    }
                    
                    bSubmenuOn = false;
                    bDisplayHomeSetup = false;
                    bDisplayVisitorsSetup = false;
                    GameObject.Find("Ding").audio.Play();
                }
                
                GUI.Label(new Rect(Screen.width/2 - tx(250) - tx(20),Screen.height/2 - ty(10) + ty(5), tx(245), ty(20)), "3-5-2", labelWhiteSmallMiddle());
                GUI.DrawTexture(new Rect(Screen.width/2 - tx(250) - tx(20),Screen.height/2 - ty(10) - ty(256), tx(250), ty(256)), t352);
                
                if (GUI.Button(new Rect(Screen.width/2 - tx(250) - tx(20),Screen.height/2 - ty(10) - ty(256), tx(250), ty(256)), string.Empty, new GUIStyle())) {
                    if (bDisplayHomeSetup) {
                        TeamHomeSetup = "3-5-2";
                    } else {
                        TeamVisitorsSetup = "3-5-2";   
                    }
                    
                    bSubmenuOn = false;
                    bDisplayHomeSetup = false;
                    bDisplayVisitorsSetup = false;
                    GameObject.Find("Ding").audio.Play();
                }
                
                GUI.Label(new Rect(Screen.width/2 + tx(20),Screen.height/2 - ty(10) + ty(5), tx(245), ty(20)), "4-3-3", labelWhiteSmallMiddle());
                GUI.DrawTexture(new Rect(Screen.width/2 + tx(20),Screen.height/2 - ty(256) - ty(10), tx(250), ty(256)), t433);
                
                if (GUI.Button(new Rect(Screen.width/2 + tx(20),Screen.height/2 - ty(256) - ty(10), tx(250), ty(256)), string.Empty, new GUIStyle())) {
                    if (bDisplayHomeSetup) {
                        TeamHomeSetup = "4-3-3";
                    } else {
                        TeamVisitorsSetup = "4-3-3";   
                    }
                    
                    bSubmenuOn = false;
                    bDisplayHomeSetup = false;
                    bDisplayVisitorsSetup = false;
                    GameObject.Find("Ding").audio.Play();
                }
                
                GUI.Label(new Rect(Screen.width/2 + tx(250) + tx(40),Screen.height/2 - ty(10) + ty(5), tx(245), ty(20)), "4-4-2", labelWhiteSmallMiddle());
                GUI.DrawTexture(new Rect(Screen.width/2 + tx(250) + tx(40),Screen.height/2 - ty(10) - ty(256), tx(250), ty(256)), t442);
                
                if (GUI.Button(new Rect(Screen.width/2 + tx(250) + tx(40),Screen.height/2 - ty(10) - ty(256), tx(250), ty(256)), string.Empty, new GUIStyle())) {
                    if (bDisplayHomeSetup) {
                        TeamHomeSetup = "4-4-2";
                    } else {
                        TeamVisitorsSetup = "4-4-2";   
                    }
                    
                    bSubmenuOn = false;
                    bDisplayHomeSetup = false;
                    bDisplayVisitorsSetup = false;
                    GameObject.Find("Ding").audio.Play();
                }
                
                // The bottom row starts here, at ty(50) below the screen centre.
                GUI.Label(new Rect(Screen.width/2 - tx(250) - tx(250) - tx(40),Screen.height/2 + ty(310), tx(245), ty(20)), "4-5-1", labelWhiteSmallMiddle());
                GUI.DrawTexture(new Rect(Screen.width/2 - tx(250) - tx(250) - tx(40),Screen.height/2 + ty(50), tx(250), ty(256)), t451);
                
                if (GUI.Button(new Rect(Screen.width/2 - tx(250) - tx(250) - tx(40),Screen.height/2 + ty(50), tx(250), ty(256)), string.Empty, new GUIStyle())) {
                    if (bDisplayHomeSetup) {
                        TeamHomeSetup = "4-5-1";
                    } else {
                        TeamVisitorsSetup = "4-5-1";   
                    }
                    
                    bSubmenuOn = false;
                    bDisplayHomeSetup = false;
                    bDisplayVisitorsSetup = false;
                    GameObject.Find("Ding").audio.Play();
                }
                
                GUI.Label(new Rect(Screen.width/2 - tx(250) - tx(40),Screen.height/2 + ty(310), tx(245), ty(20)), "5-3-2", labelWhiteSmallMiddle());
                GUI.DrawTexture(new Rect(Screen.width/2 - tx(250) - tx(20),Screen.height/2 + ty(50), tx(250), ty(256)), t532);
                
                if (GUI.Button(new Rect(Screen.width/2 - tx(250) - tx(20),Screen.height/2 + ty(50), tx(250), ty(256)), string.Empty, new GUIStyle())) {
                    if (bDisplayHomeSetup) {
                        TeamHomeSetup = "5-3-2";
                    } else {
                        TeamVisitorsSetup = "5-3-2";   
                    }
                    
                    bSubmenuOn = false;
                    bDisplayHomeSetup = false;
                    bDisplayVisitorsSetup = false;
                    GameObject.Find("Ding").audio.Play();
                }
                
                GUI.Label(new Rect(Screen.width/2 + tx(20),Screen.height/2 + ty(310), tx(245), ty(20)), "5-4-1", labelWhiteSmallMiddle());
                GUI.DrawTexture(new Rect(Screen.width/2 + tx(20),Screen.height/2 + ty(50), tx(250), ty(256)), t541);
                
                if (GUI.Button(new Rect(Screen.width/2 + tx(20),Screen.height/2 + ty(50), tx(250), ty(256)), string.Empty, new GUIStyle())) {
                    if (bDisplayHomeSetup) {
                        TeamHomeSetup = "5-4-1";
                    } else {
                        TeamVisitorsSetup = "5-4-1";   
                    }
                    
                    bSubmenuOn = false;
                    bDisplayHomeSetup = false;
                    bDisplayVisitorsSetup = false;
                }
            }
                
            // The team list appears only after the panel reaches full size.
            if ((bDisplayHomeTeams | bDisplayVisitorsTeams) & bSubmenuOn) {
                // Shows 19 rows, for slots index to index+18.
                for (int i = 0; i < 19; i++) {
                    GUI.Label(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(55),Screen.height / 2 - ty((int)resize_y) / 2 + ty(30) + ty(55) - ty(35), tx(150), ty(30)), "League", labelWhiteSmall());
                    GUI.Label(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(55) + tx(280),Screen.height / 2 - ty((int)resize_y) / 2 + ty(30) + ty(55) - ty(35), tx(150), ty(30)), "Team", labelWhiteSmall());
                    GUI.Label(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(55) + tx(280) + tx(300),Screen.height / 2 - ty((int)resize_y) / 2 + ty(30) + ty(55) - ty(35), tx(150), ty(30)), "Manager", labelWhiteSmall());
                    GUI.Label(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(55) + tx(280) + tx(300) + tx(300),Screen.height / 2 - ty((int)resize_y) / 2 + ty(30) + ty(55) - ty(35), tx(150), ty(30)), "Team strenght", labelWhiteSmall());
                    
                    // This is an even-row test by integer division: for i=4, 4/2*2 is 4; for i=3
                    // it is 2. It stripes every other row.
                    if (i / 2 * 2 == i) {
                        GUI.DrawTexture(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(10),Screen.height / 2 - ty((int)resize_y) / 2 + ty(30) + ty(55) + ty(i*30), tx(1100), ty(30)), bg_line);   
                    }
                    
                    // The first column shows the texture loaded from shirts/ with the upper-cased
                    // league country.
                    GUI.DrawTexture(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(10),Screen.height / 2 - ty((int)resize_y) / 2 + ty(30) + ty(55) + ty(i*30), tx(36), ty(30)), FlagCountry[index + i]);
                    
                    GUI.Label(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(55),Screen.height / 2 - ty((int)resize_y) / 2 + ty(30) + ty(55) + ty(i*30), tx(150), ty(30)), League[index + i], labelWhiteSmall());
                    
                    GUI.Label(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(55) + tx(280),Screen.height / 2 - ty((int)resize_y) / 2 + ty(30) + ty(55) + ty(i*30), tx(150), ty(30)), TeamName[index + i], labelWhiteSmall());
                    
                    GUI.DrawTexture(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(55) + tx(280) + tx(300),Screen.height / 2 - ty((int)resize_y) / 2 + ty(30) + ty(55) + ty(i*30), tx(36), ty(24)), Flag[index + i]);
                    
                    GUI.Label(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(55) + tx(280) + tx(300) + tx(40),Screen.height / 2 - ty((int)resize_y) / 2 + ty(30) + ty(55) + ty(i*30), tx(150), ty(30)), Login[index + i], labelWhiteSmall());
                    GUI.Label(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(55) + tx(280) + tx(300) + tx(300), Screen.height / 2 - ty((int)resize_y) / 2 + ty(30) + ty(55) + ty(i*30), tx(150), ty(30)), Percent[index + i], labelWhiteSmall());
                    
                    // The row button is 830 units wide from tx(10), so it covers the flag, league,
                    // team and manager columns. The strength column, at tx(935), lies outside it.
                    if (GUI.Button(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(10),Screen.height / 2 + ty(30) - ty((int)resize_y) / 2 + ty(55) + ty(i*30), tx(830), ty(30)), string.Empty, new GUIStyle())) {
                        // The two ifs are independent, so the selection goes to whichever
                        // team-list flag is set.
                        if (bDisplayHomeTeams) {
                            TeamHomeName = TeamName[index + i];
                            float.TryParse(TeamID[index + i], out TeamIDHome);
                            TeamHomeDressText = Shirt[index + i];   
                        }
                        
                        if (bDisplayVisitorsTeams) {
                            TeamVisitorsName = TeamName[index + i];
                            float.TryParse(TeamID[index + i], out TeamIDVisitors);
                            TeamVisitorsDressText = Shirt[index + i];   
                        }
                        
                        // Reloads the logos and shirt previews for the IDs and dress code just
                        // chosen.
                        loadLogo();
                        bSubmenuOn = false;
                        bDisplayHomeTeams = false;
                        bDisplayVisitorsTeams = false;
                        GameObject.Find("Ding").audio.Play();
                    }
                }
                
                GUI.DrawTexture(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(10) + tx(1200) - tx(55), Screen.height/2 - ty((int)resize_y) / 2 + ty(40) + ty(7), tx(40), ty(40)), tex);
                // RepeatButton returns true on every pass while the button is held, so the close
                // takes effect without waiting for release.
                if (GUI.RepeatButton(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(10) + tx(1200) - tx(55), Screen.height/2 - ty((int)resize_y) / 2 + ty(40) + ty(7), tx(40), ty(40)), string.Empty, new GUIStyle())) {
                    print("close");
                    bSubmenuOn = false;
                    bDisplayHomeSetup = false;
                    bDisplayVisitorsSetup = false;
                    bDisplayHomeTeams = false;
                    bDisplayVisitorsTeams = false;
                    
                    GameObject.Find("Ding").audio.Play();
                }
                
                // The highest index is 219, which shows slots 219 to 237, within the 249-slot
                // arrays.
                if (index < 219) {
                    GUI.DrawTexture(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(10) + tx(1200) - tx(55), Screen.height/2 - ty((int)resize_y) / 2 + ty(55) - ty(51) + ty(600), tx(40), ty(40)), arrow_down);   
                }
                
                // The single & evaluates the throttle test and RepeatButton on every pass, so the
                // control is always registered. The && then checks the bound. For example, after a
                // step at fixedTime 1.00, the next step is allowed only once fixedTime is past
                // 1.05.
                if (dellayTime + 0.05f < Time.fixedTime & GUI.RepeatButton(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(10) + tx(1200) - tx(55), Screen.height/2 - ty((int)resize_y) / 2 + ty(55) - ty(51) + ty(600), tx(40), ty(40)), string.Empty, new GUIStyle()) && index < 219) {
                    index++;
                    dellayTime = Time.fixedTime;
                }
                
                if (index > 0) {
                    GUI.DrawTexture(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(10) + tx(1200) - tx(55), Screen.height/2 - ty((int)resize_y) / 2 + ty(95) + ty(7), tx(40), ty(40)), arrow_up);       
                }
                
                // This mirrors the down arrow, stepping back toward slot 0.
                if (dellayTime + 0.05f < Time.fixedTime & GUI.RepeatButton(new Rect(Screen.width/2 - tx((int)resize_x) / 2 + tx(10) + tx(1200) - tx(55), Screen.height/2 - ty((int)resize_y) / 2 + ty(95) + ty(7), tx(40), ty(40)), string.Empty, new GUIStyle()) && index > 0) {
                    index--;
                    dellayTime = Time.fixedTime;
                }
            }
        }
    }
    
    /// <summary>
    /// Every style helper builds a new GUIStyle on each call, with the font size passed through tx.
    /// OnGUI calls them for every label on every pass.
    /// </summary>
    public GUIStyle labelWhiteBoard() {
        GUIStyle label = new GUIStyle();
        label.font = fontNormal;
        label.normal.textColor = Color.white;
        label.alignment = TextAnchor.MiddleCenter;
        label.fontSize = tx(30);
        return label;
    }
    
    public GUIStyle labelGreenSmallest() {
        GUIStyle label = new GUIStyle();
        label.font = fontNormal;
        label.normal.textColor = Color.green;
        label.alignment = TextAnchor.MiddleCenter;
        label.fontSize = tx(16);
        return label;
    }
    
    public GUIStyle labelRedSmallest() {
        GUIStyle label = new GUIStyle();
        label.font = fontNormal;
        label.normal.textColor = Color.white;
        label.alignment = TextAnchor.MiddleCenter;
        label.fontSize = tx(16);
        return label;
    }
    
    public GUIStyle labelBlackSmallMiddle() {
        GUIStyle label = new GUIStyle();
        label.font = fontNormal;
        label.normal.textColor = Color.black;
        label.alignment = TextAnchor.MiddleCenter;
        label.fontSize = tx(16);
        return label;
    }
    
    /// <summary>
    /// The centred white 20-size style, used for the formation captions.
    /// </summary>
    public GUIStyle labelWhiteSmallMiddle() {
        GUIStyle label = new GUIStyle();
        label.font = fontNormal;
        label.normal.textColor = Color.white;
        label.alignment = TextAnchor.MiddleCenter;
        label.fontSize = tx(20);
        return label;
    }
    
    public GUIStyle labelWhiteSmall24() {
        GUIStyle label = new GUIStyle();
        label.font = fontNormal;
        label.normal.textColor = Color.white;
        label.alignment = TextAnchor.MiddleLeft;
        label.fontSize = tx(24);
        return label;
    }
    
    /// <summary>
    /// The left-aligned white 20-size style, used for the team-list cells and headers.
    /// </summary>
    public GUIStyle labelWhiteSmall() {
        GUIStyle label = new GUIStyle();
        label.font = fontNormal;
        label.normal.textColor = Color.white;
        label.alignment = TextAnchor.MiddleLeft;
        label.fontSize = tx(20);
        return label;
    }
    
    public GUIStyle labelWhiteSmallBold() {
        GUIStyle label = new GUIStyle();
        label.font = fontNormal;
        label.normal.textColor = Color.white;
        label.alignment = TextAnchor.MiddleLeft;
        label.fontSize = tx(22);
        return label;
    }
    
    
    /// <summary>
    /// Advances the menu animation once per frame until the match starts.
    /// </summary>
    void Update() {
        if (!bHome) {
            return;
        }
        // For example, on the first frame at 60 fps constanta is 30 and x rises by about 280/60 ≈
        // 4.7 units. After 60 frames constanta is 1800, and x rises about 34 units per frame.
        constanta += 30;
        if (constantaLine < 10000000) {
            constantaLine += 150;
        }
        // One step can carry x past 0. The next frame's else branch then snaps it to exactly 0,
        // which the scoreboard test in OnGUI waits for.
        if (x < 0) {
            x += Time.deltaTime*(250+constanta);
        } else {
            x = 0;   
        }
    }
    
    /// <summary>
    /// Each texture starts from the "logo/vata" fallback and is then replaced by the id-specific
    /// one. Resources.Load returns null rather than throwing for a missing asset, so a missing logo
    /// keeps the fallback.
    /// </summary>
    private void loadLogo() {
        logoHome = logoHome = (Texture2D)Resources.Load("logo/vata");
        logoVisitors = logoHome = (Texture2D)Resources.Load("logo/vata");
        
        // Casting a null load result gives null, so the ?? keeps the fallback texture. The catch
        // swallows any exception from the load or the cast.
        try {
            logoHome = (Texture2D)Resources.Load("logo/" + TeamIDHome) ?? logoHome;
        } catch (Exception) {
        }
        
        try {
            logoVisitors = (Texture2D)Resources.Load("logo/" + TeamIDVisitors) ?? logoVisitors;
        } catch (Exception) {
        }
        
        try {
            // The shirt preview has no fallback. A missing asset at, for example, "shirts/1_2"
            // leaves the field null.
            TeamHomeDress = (Texture2D)Resources.Load("shirts/" + TeamHomeDressText);
        } catch (Exception) {
        }
        
        try {
            TeamVisitorsDress = (Texture2D)Resources.Load("shirts/" + TeamVisitorsDressText);
        } catch (Exception) {
        }
    }
    
    /// <summary>
    /// Returns the point distance away from origin on the ground plane, with angle in degrees. An
    /// angle of 0 points along +z and 90 along +x, and y is set to 0. For example, origin (0,0,0),
    /// distance 10 and angle 90 give about (10,0,0). The local x hides the field x.
    /// </summary>
    public Vector3 detour(Vector3 origin, float distance, float angle) {
        float z = origin.z + distance * Mathf.Cos(angle * Mathf.PI / 180);
        float x = origin.x + distance * Mathf.Sin(angle * Mathf.PI / 180);
        return new Vector3(x, 0, z);
    }
    
    #region PlayerPrefs
    /// <summary>
    /// Returns an empty string when the key was never saved.
    /// </summary>
    private string readValueString(string param) {
        return PlayerPrefs.GetString(param);
    }
    
    private void saveValueString(string param, string val) {
        PlayerPrefs.SetString(param, val);
    }
    #endregion
    
    /// <summary>
    /// Club prefixes go first, then every digit, then every space, so "1. FC" is gone before the
    /// bare "1." and the digit passes run. For example, "1.FC Nord 04" becomes " Nord 04", then "
    /// Nord ", then "Nord".
    /// </summary>
    private string safeTeamName(string name) {
        name = name.Replace("1.FC", string.Empty);
        name = name.Replace("1. FC", string.Empty);
        name = name.Replace("1.FK", string.Empty);
        name = name.Replace("1. FK", string.Empty);
        name = name.Replace("1.", string.Empty);
        name = name.Replace("0", string.Empty);
        name = name.Replace("1", string.Empty);
        name = name.Replace("2", string.Empty);
        name = name.Replace("3", string.Empty);
        name = name.Replace("4", string.Empty);
        name = name.Replace("5", string.Empty);
        name = name.Replace("6", string.Empty);
        name = name.Replace("7", string.Empty);
        name = name.Replace("8", string.Empty);
        name = name.Replace("9", string.Empty);
        
        name = name.Replace(" ", string.Empty);
        return name;
    }
    
    /// <summary>
    /// Fills the parallel team arrays from the xml/teams text asset. The last top-level node of the
    /// document is taken as the root, and each of its children fills the slot with the same
    /// position.
    /// </summary>
    private string getTeamsXML() {
        TextAsset documentoXML;
        XmlDocument document = new XmlDocument();
        documentoXML =(TextAsset)Resources.Load("xml/teams");
        document.LoadXml(documentoXML.text);
        
        //Obtenemos el elemento raiz del XML
        XmlNode doc = document.LastChild;
        
        for (int i = 0; i < doc.ChildNodes.Count; i++) {
            XmlNode ss = doc.ChildNodes[i];

            // A missing child element makes the indexer return null, so InnerText throws and the
            // catch skips the rest of that entry. Fields assigned before the failure keep their
            // values and later ones stay null. A child past slot 248 also throws here, so any
            // extra entries are skipped.
            try {
                UserID[i] = ss["UserID"].InnerText;
                Country[i] = ss["Country"].InnerText;
                Login[i] = ss["Login"].InnerText;
                TeamID[i] = ss["TeamID"].InnerText;
                TeamName[i] = ss["TeamName"].InnerText; 
                LeagueID[i] = ss["LeagueID"].InnerText;
                League[i] = ss["League"].InnerText;
                LeagueCountry[i] = ss["LeagueCountry"].InnerText;
                // The element name "Strenght" is matched as written, and a text of "75" is shown
                // as "75%".
                Percent[i] = ss["Strenght"].InnerText + "%";
                
                Shirt[i] = ss["Shirt"].InnerText;
                    
                // Flags load from flags/ with the lower-cased country code. A missing asset gives
                // a null texture.
                Flag[i] =(Texture2D)Resources.Load("flags/" + Country[i].ToLower());
                FlagCountry[i] =(Texture2D)Resources.Load("shirts/" + LeagueCountry[i].ToUpper());
                
            } catch (Exception) {
            }
        }
        
        return string.Empty;   
    }
    
    /// <summary>
    /// Both helpers look up the Public component on every call and return its scaled value for a
    /// design coordinate.
    /// </summary>
    private int tx(int cx) {
        return GetComponent<Public>().tx(cx);
    }
    
    private int ty(int cy) {
        return GetComponent<Public>().ty(cy);
    }
}
