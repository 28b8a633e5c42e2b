using System.Collections; //enables adding IEnumerator
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class uploadTrofeeen : MonoBehaviour
{
    /// <summary>
    /// check if there is an internet connection
    /// </summary>
    public bool internetCheck;

    /// <summary>
    /// if there is no internet connection, wait until timer is finished. Continue with game after timer is finiched
    /// </summary>
    public float currentTimer;

    /// <summary>
    /// The volgend installatie onderdeel. load another gameObject on end(can be ignored if using
    /// </summary>
    public GameObject volgendInstallatieOnderdeel;

    /// <summary>
    /// The loading bar.
    /// </summary>
    public GameObject loadingBar;

    /// <summary>
    /// url to the database where the data has to be posted to
    /// </summary>
    public string updateURL = "http://www.trophyserver.example/game/UpdateTrofeen.php";

    //wait for timer when no internetconnection
    /// <summary>
    /// Timers after which the game starts when no internet connection is available.
    /// </summary>
    public float timerStart = 2f;

    #region variable declarations
    /// <summary>
    /// The trofeeen. each trofee is seperated by a / (example: 1/2/3/)
    /// </summary>
    public string trofeeen;

    /// <summary>
    /// The nicknaam.
    /// </summary>
    public string Nicknaam;

    /// <summary>
    /// The trofeeen playerprefs string.
    /// </summary>
    public string trofeeenPlayerprefsStringString = "Trofeeen";

    /// <summary>
    /// The nicknaam playerprefs string.
    /// </summary>
    public string NicknaamPlayerprefsStringString = "Nicknaam";
    #endregion

    /// <summary>
    /// when the gameObject with this script on it is enabled, reset timer and run the IEnumarator called updateChecker
    /// </summary>
    void OnEnable()
    {
        // The timer restarts on every enable, so a re-enabled object gets a fresh offline wait.
        currentTimer = timerStart;
        internetCheck = true;
        // Started by name, so the string must match the coroutine method name exactly.
        StartCoroutine("updateChecker");
    }

    /// <summary>
    /// retrieves head player info (Nicknaam), and all trofees. it sends these to the database using PHP
    /// </summary>
    public void updateData()
    {
        //trofee key
        trofeeen = PlayerPrefs.GetString(trofeeenPlayerprefsStringString);

        //nicknaam key
        Nicknaam = PlayerPrefs.GetString(NicknaamPlayerprefsStringString);

        //assign php data
        WWWForm form = new WWWForm();
        form.AddField("NicknaamPost", Nicknaam);
        form.AddField("TrofeeenPost", trofeeen);

        // The request is started and not awaited; the object moves on at once, so a failed post
        // goes unnoticed here.
        WWW w = new WWW(updateURL, form);


        // The next step is enabled before this object turns itself off, so the chain carries on in
        // the same frame.
        if (volgendInstallatieOnderdeel != null)
        {
            volgendInstallatieOnderdeel.SetActive(true);
        }

        if (loadingBar != null)
        {
            // This object only disables itself when a loading bar is assigned; without one it
            // stays active.
            loadingBar.GetComponent<loadingbarProgress>().installationNumber++;
            gameObject.SetActive(false);
        } 
    }


    /// <summary>
    /// if there's no internet connection, wait until timer is finished. then continue with the game
    /// </summary>
    void FixedUpdate()
    {
        if (internetCheck)
        {
            // FixedUpdate runs at the fixed rate, where Time.deltaTime returns the fixed step, so
            // 2 seconds elapse in about 100 steps at 0.02.
            currentTimer = currentTimer  - Time.deltaTime;
            if (currentTimer <= 0)
            {
                print("no such file");
                // Cleared here so the fallback runs once; the coroutine clears it too when the
                // server answers first.
                internetCheck = false;
                if (loadingBar != null)
                {
                    if (volgendInstallatieOnderdeel != null)
                    {
                        volgendInstallatieOnderdeel.SetActive(true);
                    }

                    loadingBar.GetComponent<loadingbarProgress>().installationNumber++;
                    gameObject.SetActive(false);
                }
            }
            return;
        }
    }


    /// <summary>
    /// ienumerator:  
    ///  checks if there's an internet connection, otherwise use data on phone
    ///  checks if there's an update available, updates internet, and saves data on phone
    /// </summary>
    IEnumerator updateChecker()
    {
        // Waits one frame end so the request starts after the scene has finished enabling.
        yield return new WaitForEndOfFrame();

        WWW w = new WWW(updateURL);

        yield return w;

        // Any non-empty response counts as online, whatever its content.
        if (w.isDone && w.bytesDownloaded > 0)
        {
            //change variables
            //there is an internet connection, so proceed with stage 2
            internetCheck = false;

            //update the database
            updateData();

        }
        else if (w.isDone && w.bytesDownloaded == 0)
        {
            //no internet
            print("file is empty");

            if (loadingBar != null)
            {
                if (volgendInstallatieOnderdeel != null)
                {
                    volgendInstallatieOnderdeel.SetActive(true);
                }

                // Both offline branches advance the loading bar just like the timeout, so the game
                // continues without uploading.
                loadingBar.GetComponent<loadingbarProgress>().installationNumber = loadingBar.GetComponent<loadingbarProgress>().installationNumber + 1;
                gameObject.SetActive(false);
            }
        }
        else
        {
            //no internet
            print("no such file");

            // The timer in FixedUpdate may already have advanced the bar; if this branch runs
            // after it, the bar can move twice.
            if (loadingBar != null)
            {
                if (volgendInstallatieOnderdeel != null)
                {
                    volgendInstallatieOnderdeel.SetActive(true);
                }

                loadingBar.GetComponent<loadingbarProgress>().installationNumber = loadingBar.GetComponent<loadingbarProgress>().installationNumber + 1;
                gameObject.SetActive(false);
            }      
        }
    }
}
