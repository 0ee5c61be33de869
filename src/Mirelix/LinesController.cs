/*
 * Receives the line buttons' clicks; each click toggles its line.
 */
using UnityEngine;

namespace Mirelix
{
    public class LinesController : MonoBehaviour
    {
        /// <summary>
        /// Shows the line if it is hidden and hides it if it is shown.
        /// </summary>
        public void LineButton_Click(LineBehavior lineBehavior)
        {
            lineBehavior.gameObject.SetActive(!lineBehavior.gameObject.activeSelf);
        }
    }
}
