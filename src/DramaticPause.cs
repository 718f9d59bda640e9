/*
 * On start, freezes game time, then restores normal speed after pauseLength seconds, measured in
 * real time because scaled time is stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DramaticPause : MonoBehaviour
{
    [SerializeField] private float pauseLength;

    private void Start()
    {
        StartCoroutine(Pause());
    }

    private IEnumerator Pause()
    {
        Time.timeScale = 0f;
        yield return new WaitForSecondsRealtime(pauseLength);
        Time.timeScale = 1;
    }
}
