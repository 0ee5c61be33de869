/*
 * Lobby buttons pass a build index here, which hands the load to LoadingMaster.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LobbyMaster : MonoBehaviour
{
    private void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void LoadScene(int sceneNumber)
    {
        LoadingMaster.Instance.LoadScene(sceneNumber);
    }
}
