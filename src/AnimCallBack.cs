/*
 * Holds one callback that EndCallBack runs after logging "end"; SetEndCallBack replaces any
 * earlier callback.
 */
using UnityEngine;
using System;

public class AnimCallBack : MonoBehaviour
{
    // actions and delegates are often used for callbacks
    System.Action cBack;
    
    public void EndCallBack()
    {

        Debug.Log("end");

        if(cBack != null)
        cBack();
    }
    
    public void SetEndCallBack(System.Action cBack)
    {
        this.cBack = cBack;
    }


}
