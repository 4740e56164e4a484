/*
 * Keeps the camera centred on the Player-tagged object each frame and leaves its own z unchanged.
 */
using UnityEngine;

public class CameraM : MonoBehaviour
{
    Transform player;

    void Start(){
        player = GameObject.FindGameObjectWithTag("Player").transform;
        
    }

    /// <summary>
    /// LateUpdate runs after every Update in the frame.
    /// </summary>
    void LateUpdate(){
        var camPosition = transform.position;

        camPosition.x = player.position.x;
        camPosition.y = player.position.y;

        transform.position = camPosition;
    }
}
