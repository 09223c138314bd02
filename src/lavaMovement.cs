/*
 * Raises the body's vertical velocity by 0.12 once at start, through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lavaMovement : MonoBehaviour
{
    
    [SerializeField] private int secondSpawn = 3;
    private Rigidbody2D rb;

    // Start is called before the first frame update
    void Start()
    {
        // This is set before the coroutine starts, since LavaUp reads rb immediately.
        rb = GetComponent<Rigidbody2D>();
        StartCoroutine(LavaUp());
    }
    
    IEnumerator LavaUp()
    {
        rb.velocity = new Vector2(rb.velocity.x, rb.velocity.y + 0.12f);
        yield return new WaitForSeconds(secondSpawn);
    }
}
