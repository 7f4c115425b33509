using UnityEngine;

public class CameraManager : MonoBehaviour
{
    public Transform skyPos;
    public Transform playerPos;
    public Vector3 offset;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 camPos = transform.position;
        Vector3 skyBoxPos = skyPos.position;        
        Vector3 chickenPos = playerPos.position;
        // Only x follows the player; the camera keeps its own y and z. The sky copies that x so it
        // stays behind the view.
        camPos.x = chickenPos.x;
        skyBoxPos.x = camPos.x;
        transform.position = camPos;
        skyPos.position = skyBoxPos;
        playerPos.position = chickenPos;
    }
}
