/*
 * Spins the object every frame while bobbing its height along a sine wave.
 */
using UnityEngine;

public class Rotator : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        transform.Rotate(new Vector3(15, 30, 40) * Time.deltaTime);

        // Abs keeps height within 0 to 1; x shifts the phase.
        transform.position = new Vector3(transform.position.x, Mathf.Abs(Mathf.Sin(Mathf.PI * (transform.position.x + Time.time))), transform.position.z);
    }
}
