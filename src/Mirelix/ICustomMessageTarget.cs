/*
 * A target of touches and drags on the touch pad; AddButtonBehavior implements it.
 */
using UnityEngine;

namespace Mirelix
{
    public interface ICustomMessageTarget
    {
        void PointerUp(TouchPadEventArgs tpea);
        void PointerDown(TouchPadEventArgs tpea);
        void DragBegin(TouchPadEventArgs tpea);
        void DragEnter(TouchPadEventArgs tpea);
        void DragExit(TouchPadEventArgs tpea);
        void DragDrop(TouchPadEventArgs tpea);
        void Drag(TouchPadEventArgs tpea);
        GameObject GetDataIcon();
        GameObject GetGameObject();
    }
}
