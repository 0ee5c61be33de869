/*
 * One payline; its GameObject shows the line while it is selected.
 */
using UnityEngine;

namespace Mirelix
{
    public class LineBehavior : MonoBehaviour
    {
    }
}
