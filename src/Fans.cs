/*
 * Makes a crowd object jitter around its start position while Match.bFansMovement is on,
 * re-reading that flag every 3 seconds. Each frame it tries one random step in -0.03..0.03 on
 * every enabled axis and keeps a step only if the object stays within 0.2 of its start.
 */
using System;
using UnityEngine;

public class Fans : MonoBehaviour
{
    public bool bMoveInXAxis;
    public bool bMoveInYAxis;
    public bool bMoveInZAxis;

    /// <summary>
    /// Countdown to the next poll; the first read comes after 3 seconds, so bFansMovement keeps its
    /// serialized value until then.
    /// </summary>
    float timeToCheck = 3;
    float speed = 0.03f;
    float posun;
    public bool bFansMovement;
    Vector3 vecStartPosition;

    void Start()
    {
        vecStartPosition = this.transform.position;

    }	
	void Update ()
    {
        timeToCheck -= Time.deltaTime;
        if (timeToCheck < 0)
        {
            bFansMovement = GameObject.Find("Main Camera").GetComponent<Match>().bFansMovement;
            timeToCheck = 3;
        }
        if (!bFansMovement)
        {
            return;
        }
        posun = UnityEngine.Random.Range(-1 * speed, speed);
        if (bMoveInXAxis && Vector3.Distance(vecStartPosition, this.transform.position + new Vector3(posun, 0, 0)) < 0.2f)
        {
            this.transform.position = this.transform.position + new Vector3(posun, 0, 0);
        }
        if (bMoveInYAxis && Vector3.Distance(vecStartPosition, this.transform.position + new Vector3(0, posun, 0)) < 0.2f)
        {
            this.transform.position = this.transform.position + new Vector3(0, posun, 0);
        }
        if (bMoveInZAxis && Vector3.Distance(vecStartPosition, this.transform.position + new Vector3(0, 0, posun)) < 0.2f)
        {
            this.transform.position = this.transform.position + new Vector3(0, 0, posun);
        }
    }
}
