using UnityEngine;
using System.Collections;

/// <summary>
/// Score popup on the textmest prefab: shows the text, lifts it and removes the popup.
/// </summary>
public class FloatingTextScript : MonoBehaviour {

	public float riseSpeed = 2f;
	public float lifeTime = 1f;

	public void BringItForward (string text)
	{
		GetComponent<TextMesh>().text = text;
		StartCoroutine(Rise());
	}

	IEnumerator Rise ()
	{
		for(float t = 0; t < lifeTime; t += Time.deltaTime)
		{
			transform.Translate(0, riseSpeed * Time.deltaTime, 0);
			yield return null;
		}
		Destroy(gameObject);
	}
}
