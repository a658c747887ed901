using UnityEngine;

namespace ETModel
{
    /// <summary>
    /// UI Config
    /// </summary>
	public class CanvasConfig : MonoBehaviour
    {
        /// <summary>
        /// Holds a canvas name as data on the GameObject; no behaviour is attached.
        /// </summary>
        public string CanvasName;
    }
}
