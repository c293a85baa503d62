/*
 * Slides this object in from the left and back out to the right, driven by the textState string.
 * start snaps it to x = -10 and begins the slide in. in eases it toward x = 0 until it passes
 * -0.5, then moveOut eases it toward x = 20 until it passes 9.5. reset snaps it back and ends in
 * idle, where Update does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class phaseTextScript : MonoBehaviour
{
    
    
    public string textState;
    bool onceLock;

    // Start is called before the first frame update
    void Start()
    {
        textState = "in";

    }

    // Update is called once per frame
    void Update()
    {
        if(textState == "start")
        {
            startPos();
        }
        if(textState == "in" && !onceLock)
        {
            moveIn();
        }

        if(textState == "reset")
        {
            resetPos();
        }

        
        if(textState == "moveOut")
        {
            moveOut();
        }
    }

    void startPos()
    {
        transform.position = new Vector3(-10,0,-5);
        textState = "in";
    }

    void moveIn()
    {
        transform.position = Vector3.Lerp(transform.position, new Vector3(0, 0, -5), 1 * Time.deltaTime);

        // Lerp only approaches its target, so the hand-off happens at -0.5 rather than 0. onceLock
        // stops moveIn from running again until moveOut has finished.
        if(transform.position.x >= -0.5f)
        {
            onceLock = true;
            textState = "moveOut";
        }
    }

    void moveOut()
    {
        transform.position = Vector3.Lerp(transform.position, new Vector3(20, 0, -5), 0.5f * Time.deltaTime);

        if(transform.position.x >= 9.5f)
        {
            onceLock = false;
            textState = "reset";
        }
    }

    void resetPos()
    {
        transform.position = new Vector3(-10,0,-5);
        textState = "idle";
    }
}
