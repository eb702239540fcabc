using System;
using UnityEngine;
using Random = UnityEngine.Random;


public class Light : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		// Match's crowd flag is only polled every 3 seconds rather than searched for each frame.
		this.timeToCheck -= Time.deltaTime;
		if (this.timeToCheck < 0f)
		{
			this.bLightMovement = GameObject.Find("Main Camera").GetComponent<Match>().bFansMovement;
			this.timeToCheck = 3f;
		}
		// While the crowd is still, the light is left exactly as it is.
		if (!this.bLightMovement)
		{
			return;
		}
		if (base.light.intensity > 0f)
		{
			// step is negative, so a lit lamp dims by 4 intensity per frame until it reaches 0 or
			// below.
			base.light.intensity = base.light.intensity + this.step;
		}
		else if (this.timeToCheck == 3f)
		{
			// After fading out, the lamp flashes back to 8 when the timer has just run out (the
			// check above resets it to 3) and waits a random 0 to 4 seconds before the next check.
			base.light.intensity = 8f;
			this.timeToCheck = Random.Range(0f, 4f);
		}
	}

	private bool bLightMovement;

	public float timeToCheck;

	private float step = -4f;
}
