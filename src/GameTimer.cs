/*
 * Builds a minutes:seconds countdown text each frame from the time since the component woke. In
 * free mode the text stays at 00:00. Other code reads the public text and displaySeconds fields.
 */
using UnityEngine;
using System;
using System.Timers;

[Serializable]
public class GameTimer : MonoBehaviour
{
    public float startTime;
    int restSeconds;
    int roundedRestSeconds;
    public int displaySeconds;
    int displayMinutes;
    [HideInInspector]
    public string text;
    public int countDownSeconds=45;
    public bool isPausedTimer;
    public float SecondsElapsed;

    /// <summary>
    /// Resetting timeScale makes Time.time advance normally, so the countdown starts from this
    /// moment even if the game was paused before.
    /// </summary>
    void Awake()
    {
        Time.timeScale = 1;
        startTime = Time.time;
        SecondsElapsed = startTime;
    }

    void Update()
    {
        // GetInt returns 0 for a missing key, so the countdown runs unless FreeMode was stored as
        // non-zero.
        if (PlayerPrefs.GetInt("FreeMode") == 0)
        {
            float t = Time.time - startTime;
            // The cast truncates the remaining time: with countDownSeconds 45 and t 12.4, 32.6
            // becomes 32, shown as "00:32".
            restSeconds = (int)(countDownSeconds - t);
            roundedRestSeconds = Mathf.CeilToInt(restSeconds);
            displaySeconds = roundedRestSeconds % 60;
            // Integer division splits the total, so 90 seconds gives 1 minute and 30 seconds,
            // shown as "01:30".
            displayMinutes = roundedRestSeconds / 60;
            text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
        }
        else
            text = string.Format("{0:00}:{1:00}", 0, 0);
    }
    }
