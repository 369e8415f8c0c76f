/*
 * When seen with TutorailScene at 1, destroys the parent's arrow sprite if the parent has more
 * than one child.
 */
using UnityEngine;

public class DestroyArrowScript : MonoBehaviour {
   
    void OnBecameVisible()
    {
        if (PlayerPrefs.GetInt("TutorailScene") == 1 && transform.parent.transform.GetChildCount() > 1)
        {
            Destroy(transform.parent.FindChild("Sprite (arrow)").gameObject);
        }
    }
	
}
