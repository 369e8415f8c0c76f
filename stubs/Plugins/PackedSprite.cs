// Stand-in for the sprite-sheet animation plug-in's PackedSprite: remembers the animation played.
using UnityEngine;

public class PackedSprite : MonoBehaviour
{
	public string playing;
	public void PlayAnim (string name) { playing = name; }
	public void PlayAnim (int index) { playing = index.ToString(); }
}
