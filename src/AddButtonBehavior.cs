/*
 * A touch target for a line button: of its ICustomMessageTarget callbacks only PointerDown acts,
 * passing the assigned line to the lines controller.
 */
using UnityEngine;
using UnityEngine.UI;
using Mirelix;
public class AddButtonBehavior : MonoBehaviour, ICustomMessageTarget
{
    [SerializeField]
    private LineBehavior lineBeh;
    [SerializeField]
    private LinesController linesController;

    #region ICustomMessageTarget impementation
    public void PointerUp(TouchPadEventArgs tpea)
    {
    }

    public void PointerDown(TouchPadEventArgs tpea)
    {

        // Both references come from the inspector, and if either is unset the press is ignored.
        if (linesController && lineBeh)
        {
            linesController.LineButton_Click(lineBeh);
        }
    }
  
    public void DragBegin(TouchPadEventArgs tpea)
    {
    }

    public void DragEnter(TouchPadEventArgs tpea)
    {
    }

    public void DragExit(TouchPadEventArgs tpea)
    {
    }

    public void DragDrop(TouchPadEventArgs tpea)
    {
    }

    public void Drag(TouchPadEventArgs tpea)
    {
    }

    /// <summary>
    /// No drag icon is offered, so this always returns null.
    /// </summary>
    public GameObject GetDataIcon()
    {
        return null;
    }

    public GameObject GetGameObject()
    {
        return gameObject;
    }
    #endregion ICustomMessageTarget impementation
}
