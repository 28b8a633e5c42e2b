/*
 * Moves a grid snake one unit per tick from FixedUpdate. TicTime counts fixed steps up to
 * TicTimeLimit. On each tick every body part takes the position of the part ahead, part 0 takes
 * the head's old position, and the head steps along dir. The input methods set dir, appendToSnake
 * adds parts, and pauseSwitch stalls ticks by raising the limit.
 */
using System.Collections.Generic;
using UnityEngine;

public class SnakeScript : MonoBehaviour
{
    private float TicTime;
    public bool pause;
    public float tempTictime;
    public float TicTimeLimit;
    public Vector3 tempPos;
    public GameObject headObject;
    public GameObject bodyPart;

    public List<GameObject> Snake = new List<GameObject>();

    /// <summary>
    /// Direction letter: w is +z, s is -z, a is -x and d is +x. Any other value moves nothing, but
    /// the tick counter still resets.
    /// </summary>
    public string dir = "w";

    public void InputUp()
    {
        dir = "w";
        // Setting the counter to the limit makes the next FixedUpdate move at once instead of
        // waiting a full tick; not while paused, where the limit is the pause's.
        if (!pause) TicTime = TicTimeLimit;
    }
    public void InputRight()
    {
        dir = "d";
        if (!pause) TicTime = TicTimeLimit;
    }
    public void InputLeft()
    {
        dir = "a";
        if (!pause) TicTime = TicTimeLimit;
    }
    public void InputDown()
    {
        dir = "s";
        if (!pause) TicTime = TicTimeLimit;
    }
    public void appendToSnake()
    {
        // The new part starts on the head's current position and joins the chain's movement on the
        // next tick.
        GameObject newBodyPart = Instantiate(bodyPart);

        newBodyPart.transform.position = this.gameObject.transform.position;

        if (!Snake.Contains(newBodyPart))
        {
            Snake.Add(newBodyPart);
        }
    }
    void UpdateSnake()
    {
        TicTime++;
        if (TicTime >= TicTimeLimit)
        {
            if (Snake.Count != 0)
            {
                // Walks from the tail forward, so each part copies its neighbour's position before
                // that neighbour moves. A forward loop would collapse all the parts onto one spot.
                for (int y = Snake.Count - 1; y > 0; y--)
                {
                    if (y > 0)
                    {
                        Snake[y].transform.position = Snake[y - 1].transform.position;
                    }
                }
                Snake[0].transform.position = transform.position;
            }

            switch (dir)
            {
                case "w":
                    tempPos.z += 1;
                    headObject.transform.rotation = Quaternion.Euler(0, 0, 0);
                    break;
                case "s":
                    tempPos.z -= 1;
                    headObject.transform.rotation = Quaternion.Euler(0, -180, 0);
                    break;
                case "a":
                    tempPos.x -= 1;
                    headObject.transform.rotation = Quaternion.Euler(0, -90, 0);
                    break;
                case "d":
                    tempPos.x += 1;
                    headObject.transform.rotation = Quaternion.Euler(0, 90, 0);
                    break;
            }
            TicTime = 0;
        }
        // Runs every step, not only on ticks, so the head stays pinned to tempPos.
        transform.position = tempPos;

    }
    void Start()
    {

    }

    void FixedUpdate()
    {

        UpdateSnake();
    }

    public void pauseSwitch()
    {
        if (pause == false)
        {
            tempTictime = TicTimeLimit;
            // The counter rises by one per fixed step, so this large limit keeps a tick from
            // firing while paused.
            TicTimeLimit = 10000000f;
            pause = true;
        }
        else
        {
            TicTimeLimit = tempTictime;
            pause = false;
        }
    }
}
