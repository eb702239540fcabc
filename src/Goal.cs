/*
 * Turns a goal trigger into a soft stop for the ball and offers a helper that flattens a vector.
 */
using UnityEngine;

public class Goal : MonoBehaviour
{
    public Goal()
	{ }
    /// <summary>
    /// When the Ball enters, its velocity is zeroed and replaced by a slow push along x toward the
    /// middle: left of x = 50 gives (1, -0.2, 0), otherwise (-1, -0.2, 0).
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Ball")
        {
            other.gameObject.rigidbody.velocity = Vector3.zero;
            GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
            
            if (other.gameObject.transform.position.x < 50)
            {
                GameObject.Find("Ball").rigidbody.velocity = new Vector3(1, -0.2f, 0);
            }
            else
            {
                GameObject.Find("Ball").rigidbody.velocity = new Vector3(-1, -0.2f, 0);
            }
        }
    }
    /// <summary>
    /// Divides by the larger of |x| and |z| so that component becomes ±1, then drops y; e.g. (4, 3,
    /// -2) becomes (1, 0, -0.5).
    /// </summary>
    public Vector3 normalizeVector( Vector3 vector)
    {
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
            vector /= Mathf.Abs(vector.x); //normalize
        else
            vector /= Mathf.Abs(vector.z); //normalize
        return new Vector3(vector.x, 0, vector.z);
    }
}
