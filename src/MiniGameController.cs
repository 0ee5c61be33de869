/*
 * RunMiniGame only writes a start message to the console.
 */
using UnityEngine;

public class MiniGameController : MonoBehaviour
{
    public void RunMiniGame()
    {
        Debug.Log("Mini game start");
    }
}
