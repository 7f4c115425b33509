using UnityEngine;

public class CoinSpawner : MonoBehaviour
{
    public GameObject coinPrefab;
    private float randomX;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private float nextRate;
    // Used to set spawn rate from one spawn to next
    private float rate = 2f;

    // Update is called once per frame
    void Update()
    {
        // nextRate starts at 0, so the first coin spawns on the first frame, then one every 2
        // seconds.
        if (Time.time >= nextRate)
        {
            // The coin gets a random x from -15 up to 12 and keeps the spawner's y and z; it is
            // destroyed after 7 seconds.
            randomX = Random.Range(-15f, 12f);
            Vector3 pos = transform.position;
            pos.x = randomX;
            GameObject obj = Instantiate(coinPrefab, pos, Quaternion.identity);
            Destroy(obj, 7f);
            nextRate = Time.time + rate;
        }
    }
}
