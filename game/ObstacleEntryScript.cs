/*
 * Owns the enemy pool and the tutorial step counter shared with GenerateEnemyScript.
 * GenerateObstacleInGamePlay opens PlaceObstacle after a five-second delay, and
 * StopAllCorutinsObstacle cancels that delay along with any pending TutorialOver run.
 */
using UnityEngine;
using System.Collections;

public class ObstacleEntryScript : MonoBehaviour {
    public GameObject[] enemyPool;
    bool placeObstacle = false;

    int randomEnemy = 0 ;
    PowerUpManager powerUpManagerScriptReff;

    int counterTutorail = 1;

    public GameObject CompleteTutorial;
    public GameObject FingureSpecialPowerup;
    public ClickManagerHUD clickManagerHUD;
   
   

    void Start()
    {
        powerUpManagerScriptReff = gameObject.GetComponent<PowerUpManager>();
        counterTutorail = 1;
    }
    IEnumerator StartEnemyGeneration()
    {
        yield return new WaitForSeconds(5);
        placeObstacle = true;
    }


    public void GenerateObstacleInGamePlay()
    {
        StartCoroutine(StartEnemyGeneration());
    }

    public void StopAllCorutinsObstacle()
    {
        StopAllCoroutines();
    }

    public GameObject SelectEnemy(int satrtIndex ,int endIndex )
    {
        randomEnemy = Random.Range(satrtIndex, endIndex);
        // Retries random indices in [start, end) until it finds an inactive entry, so at least one
        // entry in the range must be inactive for the call to return.
        while (enemyPool[randomEnemy].active)
        { 
            randomEnemy = Random.Range(satrtIndex, endIndex);
        }
        return enemyPool[randomEnemy];
    }

    public bool PlaceObstacle
    {
        get
        {
            return placeObstacle;
        }
    }

    public int Counter
    {
        get
        {
            return counterTutorail;
        }
        set
        {
            counterTutorail = value;

            // Step 7 shows the special power-up hint; step 8, only while TutorailScene is 0, hides
            // it and starts the tutorial wrap-up.
            if (counterTutorail == 7)
            {
              
                FingureSpecialPowerup.SetActive(true);
            }

                if (counterTutorail == 8 && PlayerPrefs.GetInt("TutorailScene") == 0)
                {
                    FingureSpecialPowerup.SetActive(false);
                    StartCoroutine(TutorialOver());
                }
        }
    }



    IEnumerator TutorialOver()
    {
        // Five seconds after step 8 the completion panel shows, power-ups start and TutorailScene
        // becomes 1; three seconds later the panel hides and the completion event is logged.
        yield return new WaitForSeconds(5);
        CompleteTutorial.SetActive(true);
        powerUpManagerScriptReff.GeneratePowerUps();
       
        PlayerPrefs.SetInt("TutorailScene", 1);
        yield return new WaitForSeconds(3);
        CompleteTutorial.SetActive(false);

        clickManagerHUD.mNerdFlurry.LogEvent("Tutorial Completed", false);
    }

}
