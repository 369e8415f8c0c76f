/*
 * On each enable, when the GameManager's StartCoinPatBool is set and TutorailScene is 1, places a
 * pattern from SelectCoinPattern at a random spawn point with z zeroed and activates it.
 */
using UnityEngine;

public class SelectCoinPattern: MonoBehaviour
{
	private AllArrayHolderScript allArrayScript;
	
	public GameObject[] coinsSpawnPointArray;
	private GameObject CoinPatteren;
	
	// Use this for initialization
	void Start()
	{
		allArrayScript=GameObject.Find("GameManager").GetComponent<AllArrayHolderScript>();
	}
	
	void OnEnable()
	{
		// The lookup is repeated here because OnEnable runs before Start, so the first enable
		// would otherwise see null.
		allArrayScript=GameObject.Find("GameManager").GetComponent<AllArrayHolderScript>();
		
		if (allArrayScript.StartCoinPatBool && PlayerPrefs.GetInt("TutorailScene")==1)//read from tuto
		{
			int spawnIdx = Random.Range(0, coinsSpawnPointArray.Length);
			CoinPatteren = allArrayScript.SelectCoinPattern();
			CoinPatteren.transform.position = coinsSpawnPointArray[spawnIdx].transform.position;
			CoinPatteren.transform.position = new Vector3(CoinPatteren.transform.position.x, CoinPatteren.transform.position.y, 0f);
			CoinPatteren.SetActiveRecursively(true);
		}
	}
}
