/*
 * Clears the player's rope-run animation flag when the object named PlayerGB enters this trigger.
 */
using UnityEngine;

public class DisableRopeAnim : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("PlayerGB"))
        {
            other.GetComponent<PlayerScript>().PlayerRopeRunAnim = false;

        }
	
	}
}
