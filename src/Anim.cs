/*
 * Plays clips on the Futbolero_genericAnm child, queuing a request while a clip runs and playing
 * it from Update once nothing is playing, with per-clip speeds and the last clip recorded on
 * Player.
 */
using UnityEngine;

public class Anim : MonoBehaviour
{
	/// <summary>
	/// Holds only the latest deferred request; a new unforced call during playback overwrites it,
	/// and empty means nothing is queued.
	/// </summary>
	public string nextAnimation = string.Empty;

	public void setAnimation (string animation, bool bForce)
	{
		if (transform.FindChild ("Futbolero_genericAnm").animation.isPlaying && !bForce) {
			nextAnimation = animation;
			return;
		}
		// A forced call never interrupts Catch; the request is dropped, not queued.
		if(bForce && transform.FindChild ("Futbolero_genericAnm").animation.IsPlaying ("Catch"))
		{
			return;
		}

		if (animation != string.Empty) {

			if(animation.IndexOf("Run") > -1)
			{
				GetComponent<Player>().lastAnimationCategory = "Run";
			}
			else if (animation.IndexOf ("Slide") > -1) {
				transform.FindChild ("Futbolero_genericAnm").animation["Slide"].speed = 2f;
			}
			else if(animation.IndexOf ("Walk") > -1)
			{
				transform.FindChild ("Futbolero_genericAnm").animation["Walk"].speed = 1.5f;
			}
			else if(animation.IndexOf("Pass") > -1)
			{
				transform.FindChild ("Futbolero_genericAnm").animation["Pass"].speed = 1f;
			}
			else if(animation.IndexOf("Kick") > -1)
			{
				transform.FindChild ("Futbolero_genericAnm").animation["Kick"].speed = 2f;
			}
			transform.FindChild ("Futbolero_genericAnm").animation.Play (animation);
			GetComponent<Player>().lastAnimation = animation;

		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (nextAnimation != string.Empty && !transform.FindChild ("Futbolero_genericAnm").animation.isPlaying) {
			setAnimation (nextAnimation, true);
			nextAnimation = string.Empty;
		}
	}
}
