/*
 * Opens publicLink in the browser when the Button on the same GameObject is clicked; Awake adds
 * the listener and logs an error if there is no Button.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConnectToWeb : MonoBehaviour
{
    public string publicLink;
    private Button button;

    private void Awake()
    {
        button = GetComponent<Button>();

        if (button != null)
        {
            button.onClick.AddListener(OpenLink);
        }
        else
        {
            Debug.LogError("Button component not found on the GameObject.");
        }
    }

    private void OpenLink()
    {
        
            Application.OpenURL(publicLink);
    }
}
