/*
 * Keeps one scene loader across scene loads and shows a loading canvas while a scene loads
 * asynchronously, hiding it three seconds after the load finishes.
 */
using System.Collections;
using UnityEngine;

using UnityEngine.SceneManagement;

public class LoadingMaster : MonoBehaviour
{
    private static LoadingMaster _instance;
    [Header("Loading Page")]
    public GameObject LoadingCanvas;
    /// <summary>
    /// Searches the scene on every access and creates a new GameObject carrying the component if
    /// none is found.
    /// </summary>
    public static LoadingMaster Instance
    {
        get
        {
            _instance = FindObjectOfType<LoadingMaster>();
            if (_instance == null)
            {
                _instance = new GameObject().AddComponent<LoadingMaster>();
            }
            return _instance;
        }
    }

    private void Awake()
    {
        if (_instance != null)
        {
            Destroy(this);
            return;
        }
        _instance = this;
        DontDestroyOnLoad(this);
    }
    public void LoadScene(int sceneNumber)
    {
        LoadingFunction();
        StartCoroutine(loadAsynchronously(sceneNumber));

    }
    public void LoadingFunction()
    {
        LoadingCanvas.SetActive(true);
    }
    /// <summary>
    /// Polls once per frame until the load is done, then waits three more seconds before hiding the
    /// canvas.
    /// </summary>
    IEnumerator loadAsynchronously(int sceneIndex)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);
        while (!operation.isDone)
        {
            yield return null;
        }
        yield return new WaitForSeconds(3f);
        LoadingCanvas.SetActive(false);
    }

}
