using System;
using UnityEngine;
using Random = UnityEngine.Random;


// Token: 0x0200002F RID: 47
public class Light : MonoBehaviour
{
	// Token: 0x0600012D RID: 301 RVA: 0x00015184 File Offset: 0x00013584
	private void Start()
	{
	}

	// Token: 0x0600012E RID: 302 RVA: 0x00015188 File Offset: 0x00013588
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
		Light component = base.GetComponent<Light>();
		if (component.light.intensity > 0f)
		{
			// step is negative, so a lit lamp dims by 4 intensity per frame until it reaches 0 or
			// below.
			component.light.intensity = component.light.intensity + this.step;
		}
		else if (this.timeToCheck == 3f)
		{
			// After fading out, the lamp flashes back to 8 when the timer has just run out (the
			// check above resets it to 3) and waits a random 0 to 4 seconds before the next check.
			component.light.intensity = 8f;
			this.timeToCheck = Random.Range(0f, 4f);
		}
	}

	// Token: 0x04000426 RID: 1062
	private bool bLightMovement;

	// Token: 0x04000427 RID: 1063
	public float timeToCheck;

	// Token: 0x04000428 RID: 1064
	private float step = -4f;
}
