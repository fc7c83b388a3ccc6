/*
 * Spawns five pickup copies at random points in a 6 by 6 square around the origin, at height 0.5.
 * A restart first destroys every active object tagged "pickup", then spawns five new ones.
 */
using UnityEngine;

public class PickupsGen : MonoBehaviour
{
    public GameObject pickup;

    void Start()
    {
        initRandomCoords();
    }

    public void initRandomCoords()
    {
        for (int i = 0; i < 5; i++)
        {
            GameObject instance = Instantiate(pickup);
            instance.transform.position = new Vector3(Random.Range(-3f, 3f), 0.5f, Random.Range(-3f, 3f));
        }
    }

    public void RestartGame()
    {
        foreach (GameObject old in GameObject.FindGameObjectsWithTag("pickup"))
        {
            Destroy(old);
        }
        initRandomCoords();
    }
}
