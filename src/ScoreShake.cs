using UnityEngine;

/// <summary>
/// Camera shake on a hit: while shakeDuration is above 0 the object is offset at random around the
/// spot where it rests, and shakeDuration counts down; at 0 it is back at rest.
/// </summary>
public class ScoreShake : MonoBehaviour
{
    public float shakeDuration;

    private Vector3 restPos;

    // Update is called once per frame
    void Update()
    {
        if (shakeDuration > 0)
        {
            transform.position = restPos + new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0);
            shakeDuration -= Time.deltaTime;
            if (shakeDuration <= 0)
            {
                shakeDuration = 0;
                transform.position = restPos;
            }
        }
        else
        {
            // At rest the spot follows wherever other scripts have moved the object.
            restPos = transform.position;
        }
    }
}
