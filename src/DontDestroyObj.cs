/*
 * Keeps this GameObject and its children alive across scene loads.
 */
using UnityEngine;


public class DontDestroyObj : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(this.transform.gameObject);
    }
    
}
