/*
 * Drives the player from input every frame: the horizontal axis sets the x speed, and Jump sets an
 * upward velocity only while a box cast finds ground below.
 */
using UnityEngine;

public class playerMovement : MonoBehaviour
{

    [SerializeField] private float speed = 12;
    private float jumpForce = 19;
    private Rigidbody2D rb;
    private BoxCollider2D collide;
    [SerializeField] AudioSource JumpSound;

    [SerializeField] private LayerMask jumpableGround;
    // Start is called before the first frame update
    void Start()
    {
        collide = GetComponent<BoxCollider2D>();
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {

        float dirX = Input.GetAxis("Horizontal");
        // Vertical velocity is kept, so gravity and jumps are not cancelled.
        rb.velocity = new Vector2(dirX * speed, rb.velocity.y);

        if(Input.GetButtonDown("Jump") && IsGrounded())
        {
            JumpSound.Play();
            rb.velocity = new Vector2(rb.velocity.x, jumpForce);

           
        }

        
    }
    private bool IsGrounded()
    {
        // Casts the collider's box 0.1 units down, hitting only jumpableGround layers.
        return Physics2D.BoxCast(collide.bounds.center, collide.bounds.size, 0f, Vector2.down,.1f, jumpableGround);
    }
    
}
