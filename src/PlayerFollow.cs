/*
 * Keeps the camera over the player every frame, raised by CameraHeight.
 */
using UnityEngine;

public class PlayerFollow : MonoBehaviour
{
    [SerializeField] private float  CameraHeight = 5;
    [SerializeField] private Transform player;
    // Update is called once per frame
    private void Update()
    {
        // Keeping z preserves the camera's own depth.
        transform.position = new Vector3(player.position.x, player.position.y + CameraHeight, transform.position.z);
    }

}
