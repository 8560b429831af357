/*
 * Places a distance marker at a given depth on the z axis and labels it with a distance in metres.
 */
using UnityEngine;
using TMPro;

namespace Game
{
    public class DistanceBlimp : MonoBehaviour
    {
        [SerializeField] private TextMeshProUGUI textMesh;
        float minHeight = 5f;

        public void SetPosition(int distance, int displayDistance, float height)
        {
            textMesh.text = displayDistance.ToString() + "m";
            // A height below minHeight is raised to 5, so the marker never sits lower than that.
            transform.position = new Vector3(0f, Mathf.Max(height, minHeight), distance);
        }
    }
}
