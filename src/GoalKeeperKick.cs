/*
 * Stages a goalkeeper's kick restart. basic_position spreads both teams away from their base
 * positions and makes the keeper on the kicking side GOkicker. While the Camera component's
 * bGoalKeeperKick flag is set, Update holds the ball at Match.vKick until Controller.bContinue
 * starts a run toward that spot. Within 1.3 units of it the keeper kicks, becomes lastBallOwner,
 * and Match.bCanPlay lets play resume.
 */
using UnityEngine;
using System;
public class GoalKeeperKick : MonoBehaviour {

    public bool bKeeperKick;
    public bool bKick;
    public float time;
    public GameObject GOkicker;
    public bool bRun;
    /// <summary>
    /// Run speed: set back to 10 while no kick is active, then raised by 0.1 per running frame up
    /// to a cap of 15, which is reached after 50 frames.
    /// </summary>
    float mySpeed=10;
    void Update() {
        if (!gameObject.GetComponent<Camera>().bGoalKeeperKick) {
            bRun=false;
            bKick=false;
            mySpeed=10;
            return;
        }
        if(GOkicker==null){
            return;
        }
        if(!bKick){
            // Before the kick the ball is moved back to the spot, 0.15 units up, on every frame,
            // which undoes any movement since the last one.
            GameObject.Find("Ball").transform.position=GameObject.Find("Main Camera").GetComponent<Match>().vKick+new Vector3(0,0.15f,0);
            bKick=false;
            CapsuleCollider myCollider=GOkicker.transform.GetComponent<CapsuleCollider>();
            myCollider.height=2f;
            myCollider.radius=0.3f;
            GOkicker.GetComponent<Player>().blockedFor=1.0f;
        }
        if (bRun ) {
            mySpeed +=0.1f;
            if(mySpeed>15){
                mySpeed=15;
            }
            GameObject.Find("Main Camera").GetComponent<Ball>().lastAction=string.Empty;
            GameObject.Find("Main Camera").GetComponent<Controller>().bShoot=false;
            // Dividing by 12 keeps the step short: at the cap of 15 the keeper covers 1.25 units
            // per second.
            GOkicker.GetComponent<Player>().transform.Translate( Vector3.forward * 1.0f * mySpeed * Time.deltaTime /12);

            GOkicker.GetComponent<Anim>().setAnimation("Run",false);
            // On reaching the spot, bKick stops the ball pinning above, and clearing
            // bGoalKeeperKick makes the next Update reset these fields.
            if (Vector3.Distance(GOkicker.transform.position, GameObject.Find("Main Camera").GetComponent<Match>().vKick) < 1.3f) {
                bRun = false;
                bKick = true;
                GOkicker.GetComponent<Player>().blockedFor=1.0f;
                GOkicker.GetComponent<Player>().keeperKick();
                GameObject.Find("Main Camera").GetComponent<Ball>().lastBallOwner=GOkicker.GetComponent<Player>().hv;
                gameObject.GetComponent<Camera>().bGoalKeeperKick = false;
                GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay=true;
                CapsuleCollider myCollider=GOkicker.transform.GetComponent<CapsuleCollider>();
                myCollider.height=2f;
                myCollider.radius=3;
            }
        }
        else{
            GOkicker.GetComponent<Anim>().setAnimation("Stand",true);
        }    
        // This is checked after the run branch, so a continue only moves the keeper from the next
        // frame on.
        if(GameObject.Find("Main Camera").GetComponent<Controller>().bContinue){
            bRun=true;
        }

    }

    public void basic_position() {
        GameObject [] home=GameObject.FindGameObjectsWithTag("Home");
        foreach(GameObject a in home ){

            if(a.GetComponent<Player>().mark!="G"){
                // These are the integer Range overloads, so outfield players move 20 to 22 units
                // along x and -2 to 1 along z.
                a.transform.position=  a.GetComponent<Player>().base_position+new Vector3((20+ UnityEngine.Random.Range(0, 3)),0, UnityEngine.Random.Range(-2, 2));
            }
            else if(a.GetComponent<Player>().mark=="G" & GameObject.Find("Main Camera").GetComponent<Match>().vKick.x<50){
                a.transform.position=  GameObject.Find("Main Camera").GetComponent<Match>().vKick-new Vector3(2,0,0);
                GOkicker=a.gameObject;
                GOkicker.GetComponent<Anim>().setAnimation("Wait_2",true);
            }
        }
       home=GameObject.FindGameObjectsWithTag("Visitor");
        foreach(GameObject a in home ){
            if(a.GetComponent<Player>().mark!="G"){
                a.transform.position=  a.GetComponent<Player>().base_position+new Vector3((-20+ UnityEngine.Random.Range(0, -3)),0, UnityEngine.Random.Range(-2, 2));
            }
            else if(a.GetComponent<Player>().mark=="G" & GameObject.Find("Main Camera").GetComponent<Match>().vKick.x>50){
                a.transform.position=  GameObject.Find("Main Camera").GetComponent<Match>().vKick+new Vector3(2,0,0);
                GOkicker=a.gameObject;
                GOkicker.GetComponent<Anim>().setAnimation("Wait_2",true);
            }
        }

    }
}
