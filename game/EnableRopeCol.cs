using UnityEngine;

public class EnableRopeCol : MonoBehaviour {
    public GameObject RopeplatCol;
    Collider ropeCol;


    /// <summary>
    /// When the player enters, it starts the rope-run animation and turns on the rope platform
    /// collider.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("PlayerGB"))
        {
            
            other.GetComponent<PlayerScript>().PlayerRopeRunAnim = true;
            ropeCol.enabled = true;
           
           
        }
	
	}


    /// <summary>
    /// Each time it is enabled, the collider is switched off and its height is set for the
    /// character texture. Textures 3 and 4 lower it from exactly -18 by 6 or by 11. Below 3, a
    /// collider under -20 goes back to -18.
    /// </summary>
    void OnEnable()
    {
        ropeCol = RopeplatCol.GetComponent<Collider>();
        ropeCol.enabled = false;

        // The exact -18 check means the offset is applied only once, from the base height, and the
        // pooled object does not drift further on each reuse.
        if(PlayerPrefs.GetInt("PlayerTexture") == 3)
        {
            if (RopeplatCol.transform.localPosition.y == -18)
            {
                RopeplatCol.transform.localPosition = new Vector3(RopeplatCol.transform.localPosition.x, RopeplatCol.transform.localPosition.y - 6, RopeplatCol.transform.localPosition.z);
            }
        }
        if (PlayerPrefs.GetInt("PlayerTexture") == 4)
        {
            if (RopeplatCol.transform.localPosition.y == -18)
            {
                RopeplatCol.transform.localPosition = new Vector3(RopeplatCol.transform.localPosition.x, RopeplatCol.transform.localPosition.y - 11, RopeplatCol.transform.localPosition.z);


            }
        
        }

        if (PlayerPrefs.GetInt("PlayerTexture") < 3)
        {
            if (RopeplatCol.transform.localPosition.y < -20)
            {
                RopeplatCol.transform.localPosition = new Vector3(RopeplatCol.transform.localPosition.x, -18, RopeplatCol.transform.localPosition.z);
            }
        }
    }
	
}
