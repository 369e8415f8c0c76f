/*
 * When seen with TutorailScene at 1, destroys the parent's arrow sprite if the parent has more
 * than five children.
 */
using UnityEngine;

public class DestroyLukaScript : MonoBehaviour {

    void OnBecameVisible()
    {
        if (PlayerPrefs.GetInt("TutorailScene") == 1 && transform.parent.transform.GetChildCount() > 5)
        {
            Destroy(transform.parent.FindChild("Sprite (arrow)").gameObject);
        }
    }
	
}
