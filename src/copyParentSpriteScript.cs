using UnityEngine;
using UnityEngine.SceneManagement;

public class copyParentSpriteScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Copies the tint, including alpha, of the nearest SpriteRenderer from the parent upward,
        // so this child fades along with it.
        GetComponent<SpriteRenderer>().color = transform.parent.GetComponentInParent<SpriteRenderer>().color;
    }
}
