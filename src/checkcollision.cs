/*
 * Plays the ground-touch sound on entering a trigger tagged boxcheck, at most four times in total.
 */
using UnityEngine;

public class checkcollision : MonoBehaviour
{
    [SerializeField] AudioSource groundtouch;

    int counter = 0;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("boxcheck") && counter < 4)
        {
            groundtouch.Play();
            counter++;
        }
    }



}
