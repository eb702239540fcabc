/*
 * Makes this particle system follow bFansMovement on the main camera's Match. It polls every three
 * seconds while idle, and while running it re-reads the flag and restarts playback every 4 to 11
 * seconds.
 */
using UnityEngine;

public class Particles : MonoBehaviour {
	private bool bParticleMovement=false;

	// Use this for initialization
	void Start () {
		
	}
	public float timeToCheck;
	// Update is called once per frame
	void Update () {
		timeToCheck-=Time.deltaTime;
		if(timeToCheck<0){
			bParticleMovement=GameObject.Find("Main Camera").GetComponent<Match>().bFansMovement;
			timeToCheck = 3;
		}
		if (bParticleMovement || this.GetComponent<ParticleSystem>().isPlaying) {
			ParticleSystem ps=this.GetComponent<ParticleSystem>();
			timeToCheck-=Time.deltaTime;
			if(!bParticleMovement&&ps.isPlaying){
				ps.Stop();
			}
			if(timeToCheck<0){
			bParticleMovement=GameObject.Find("Main Camera").GetComponent<Match>().bFansMovement;
			timeToCheck = Random.Range(4,12);
			ps.Play();}
		}
	}
}
