using UnityEngine;

public class cameraScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The camera eases toward the player's x and y at rate 3 per second; z stays -10 so the 2D
        // scene stays in view.
        transform.position = Vector3.Lerp(transform.position, new Vector3(GameObject.Find("player").transform.position.x, GameObject.Find("player").transform.position.y, -10), 3 * Time.deltaTime);
    }
}
