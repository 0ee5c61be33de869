/*
 * One reel: symbOrder lists the indexes of its symbols from top to bottom, 45 to a reel.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mirelix
{
    public class SlotGroupBehavior : MonoBehaviour
    {
        public List<int> symbOrder = new List<int>();
    }
}
