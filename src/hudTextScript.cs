/*
 * Animates a damage text popup: Start flings it along its up axis, and Update spins and fades it
 * until it is destroyed. The animation to run is chosen again every frame from three things: the
 * guard state on the "main" object, damageDealtTo, and the guard state of the "enemy" object's
 * aiScript.
 */
using UnityEngine;

public class hudTextScript : MonoBehaviour
{
    private GameObject main;
    private GameObject ai;

    private Rigidbody2D rb;

    private int rotateDir;

    void Awake()
    {
        main = GameObject.Find("main");
        ai = GameObject.Find("enemy");

        rb = GetComponent<Rigidbody2D>();
    }

    // Start is called before the first frame update
    void Start()
    {
        // Range(0,2) with int arguments gives 0 or 1, which picks a counter-clockwise or a
        // clockwise spin.
        rotateDir = Random.Range(0,2);
        if (main.GetComponent<mainScript>().damageDealtTo == "p1")
        {
            rb.AddForce(transform.up *11, ForceMode2D.Impulse);
        }

        if (main.GetComponent<mainScript>().damageDealtTo == "p2")
        {
            rb.AddForce(transform.up *-11, ForceMode2D.Impulse);
        }   
    }

    // Update is called once per frame
    void Update()
    {
        // A guard state takes priority over damageDealtTo, and player one's guard is checked
        // before the AI's.
        if (main.GetComponent<mainScript>().p1MovementState == "guard")
        {
            p1dmg();
        }
        else if (ai.GetComponent<aiScript>().movementState == "guard")
        {
            p2dmg();
        }
        else if (main.GetComponent<mainScript>().damageDealtTo == "p1")
        {
            p1dmg();
        }
        else if (main.GetComponent<mainScript>().damageDealtTo == "p2")
        {
            p2dmg();
        }
    }

    void p1dmg()
    {
        if (rotateDir == 0)
        {
            transform.eulerAngles += Vector3.forward * 10 * Time.deltaTime;
        }
        if (rotateDir == 1)
        {
            transform.eulerAngles += Vector3.back * 10 * Time.deltaTime;
        }
        // At 0.3 alpha per second, a fully opaque popup disappears after about 3.3 seconds.
        GetComponent<SpriteRenderer>().color -= new Color(0, 0, 0, 0.3f) * Time.deltaTime;

        if (GetComponent<SpriteRenderer>().color.a <= 0)
        {
            Destroy(gameObject);
        }
    }

    void p2dmg()
    {
        // Negative gravity makes the popup drift upward. The setting stays in place once applied,
        // even if a later frame switches to p1dmg.
        rb.gravityScale = -1;
        if (rotateDir == 0)
        {
            transform.eulerAngles += Vector3.forward * 10 * Time.deltaTime;
        }
        if (rotateDir == 1)
        {
            transform.eulerAngles += Vector3.back * 10 * Time.deltaTime;
        }
        GetComponent<SpriteRenderer>().color -= new Color(0, 0, 0, 0.3f) * Time.deltaTime;

        if (GetComponent<SpriteRenderer>().color.a <= 0)
        {
            Destroy(gameObject);
        }
    }
}
