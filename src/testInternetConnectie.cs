using System.Collections; //enables adding IEnumerator
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This script simply tests for an internet connnection. if there's no connection, it disables the button registrationisbetaald in newINTRO
/// </summary>
public class testInternetConnectie : MonoBehaviour
{

    #region variable declarations

    /// <summary>
    /// The internet check. true if there's no internet connection
    /// </summary>
    public bool internetCheck;

    /// <summary>
    /// The current timer.
    /// </summary>
    public float currentTimer;

    /// <summary>
    /// The offline text. text that tells this text has no internetconnection (if there's no internetconnection)
    /// </summary>
    public GameObject offlineText;

    /// <summary>
    /// The offline text 2. text that tells this text has no internetconnection (if there's no internetconnection)
    /// </summary>
    public GameObject offlineText2;

    /// <summary>
    /// The start button. can't start the application without an internetconnection
    /// </summary>
    public GameObject registrerenButton;

    /// <summary>
    /// The volgend installatie onderdeel. script for next installation
    /// </summary>
    public GameObject volgendInstallatieOnderdeel;

    /// <summary>
    /// The loading bar. goes to next installation if this installation is done
    /// </summary>
    public GameObject loadingBar;
    #endregion

    //url for internet test, best to take a very small file so havy internetloading can be avoided
    /// <summary>
    /// The url check update file. a gameObject that tries to load this file and determines if there's a connection or not
    /// </summary>
    public string urlCheckUpdateFile = "http://www.trophyserver.example/game/gebruikers.php";

    //timer for loading 2 seconds, if there has no connection gotten
    public float timerStart = 2f;
    
    /// <summary>
    /// resets timer and set checkinternet bool to (true)
    /// start coroutine updateChecker
    /// </summary>
    void OnEnable()
    {
        // The offline timer restarts on each enable.
        currentTimer = timerStart;
        internetCheck = true;
        StartCoroutine("updateChecker");
    }



    /// <summary>
    /// if there's no connection, disable button and trigger offlineText gameObjects
    /// </summary>
    void FixedUpdate()
    {
        if (internetCheck)
        {
            // With timerStart 2 and a 0.02 fixed step, the fallback runs after about 100 steps.
            currentTimer = currentTimer  - Time.deltaTime;
            if (currentTimer <= 0)
            {
                // Cleared here so the fallback runs once.
                internetCheck = false;
                // Throws if an offline text or the register button is unassigned, as on the
                // coroutine's offline path.
                offlineText.SetActive(true);
                offlineText2.SetActive(true);
                registrerenButton.SetActive(false);

                if (volgendInstallatieOnderdeel != null)
                {
                    // The next step is enabled even offline, so the game carries on.
                    volgendInstallatieOnderdeel.SetActive(true);
                }


                //skakel door naar de volgende echte update als de timer geen internet heeft kunnen vinden
                if (loadingBar != null)
                {
                    loadingBar.GetComponent<loadingbarProgress>().installationNumber = loadingBar.GetComponent<loadingbarProgress>().installationNumber + 1;
                    gameObject.SetActive(false);
                }
                print("1");
            }
            return;
        }
    }


    /// <summary>
    /// checks the connection to the internet, also sets to disable the button if
    /// there is no internetConnection
    /// </summary>
    IEnumerator updateChecker()
    {
        // Waits one frame end before starting the request.
        yield return new WaitForEndOfFrame();

        //check for a different internetfile than the file used for checking the update
        WWW w = new WWW(urlCheckUpdateFile);

        yield return w;

        // Any non-empty response counts as a connection.
        if (w.isDone && w.bytesDownloaded > 0)
        {
            //change variables
            internetCheck = false;

            //skakel door naar de volgende echte update als de timer wel internet heeft kunnen vinden
            if (volgendInstallatieOnderdeel != null)
            {
                volgendInstallatieOnderdeel.SetActive(true);
            }

            //skakel door naar de volgende echte update als de timer wel internet heeft kunnen vinden
            if (loadingBar != null)
            {
                loadingBar.GetComponent<loadingbarProgress>().installationNumber = loadingBar.GetComponent<loadingbarProgress>().installationNumber + 1;
                // Disabling the object stops the coroutine and FixedUpdate.
                gameObject.SetActive(false);
            }
        }
        else if (w.isDone && w.bytesDownloaded == 0)
        {
            offlineText.SetActive(true);
            offlineText2.SetActive(true);
            registrerenButton.SetActive(false);

            if (volgendInstallatieOnderdeel != null)
            {
                volgendInstallatieOnderdeel.SetActive(true);
            }

            //als er geen internet is word de volgende installatie pas dan ingeladen
            if (loadingBar != null)
            {
                loadingBar.GetComponent<loadingbarProgress>().installationNumber = loadingBar.GetComponent<loadingbarProgress>().installationNumber + 1;
                gameObject.SetActive(false);
            }
        }
    }
}
