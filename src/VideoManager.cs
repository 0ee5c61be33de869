/*
 * Waits for the clip's length after the scene starts, then stops the video and either shows the
 * loading page and loads scene sceneload three seconds later or quits; pressing Escape makes the
 * same choice once, based on whether the active scene's build index is 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class VideoManager : MonoBehaviour
{
    [Header("Video System")]
    [Space]
    public GameObject LoadingPage;
    public bool GoToNextLevel;
    [Space]
    public VideoPlayer video_player;
    public  int sceneload;
    /// <summary>
    /// Set on the first Escape press, so later presses do nothing.
    /// </summary>
    bool iscall;
    private void Start()
    {
        StartCoroutine(AccessLoadingpage());
    }
    IEnumerator AccessLoadingpage()
    {
        // Read once at start, so a 12.5 second clip ends the wait 12.5 seconds after the scene
        // begins.
        yield return new WaitForSeconds((float)video_player.length);
        video_player.Stop();
        if(GoToNextLevel)
        {
            StartCoroutine(LoadSceneManager());
        }
        else
        {
            Application.Quit();
        }
    }
    IEnumerator LoadSceneManager()
    {
        video_player.Stop();
        LoadingPage.SetActive(true);
        // The loading page shows for a fixed three seconds before the scene changes.
        yield return new WaitForSeconds(3);
        // Only scene index 0 moves on to sceneload; from any other scene this quits instead.
        if(SceneManager.GetActiveScene().buildIndex==0)
        {
        SceneManager.LoadScene(sceneload);
        }
        else
        {
            Application.Quit();
        }
    }
    public void Sceneload()
    {
        StartCoroutine(LoadSceneManager());
    }
    private void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
          if(iscall==false)
            {
            iscall=true;
                if(SceneManager.GetActiveScene().buildIndex==0)
                {
                Sceneload();
                return;
                }
                Application.Quit();
            }
            

        }
    }
}
