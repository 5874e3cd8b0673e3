/*
 * Spawns apples at random x positions around the camera, just above and in front of this object,
 * faster over time. Update runs two timers: every 3 seconds the spawn delay shrinks by 10%, and
 * once the delay has passed since the last spawn an apple appears.
 */
using UnityEngine;

public class appleSpawner : MonoBehaviour
{
    public Camera main;
    private float randomx;
    private float start;
    private float scalerTime;
    private float delay;
    public GameObject goodApple;
    public GameObject badApple;
    private GameObject apple;
    private Vector3 pos;

    // Start is called before the first frame update
    void Start()
    {
        start = Time.time;
        scalerTime = Time.time;
        delay = 1; //every 1 second spawn an apple
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.time >= scalerTime + 3f)
        {
            // After 30 seconds the delay is 0.9^10, about 0.35 s.
            delay *= .9f;
            scalerTime = Time.time;
        }

        if (Time.time >= start + delay)
        {
            randomx = Random.Range(main.transform.position.x - (main.orthographicSize) - 2, main.transform.position.x + (main.orthographicSize) + 2);
            pos = transform.position;
            pos.x = randomx;
            pos.y += 1;
            pos.z -= 1;
            // Roughly 70% good apples.
            if (Random.value >= 0.3)
            {
                apple = goodApple;
            }
            else
            {
                apple = badApple;
            }
            Instantiate(apple, pos, transform.rotation);
            start = Time.time;
        }
    }
}
