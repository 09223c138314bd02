/*
 * On touching a lava-tagged trigger, freezes the body, plays the death sound and, one second
 * later, asks the game manager to end the game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class lavaColllistion : MonoBehaviour
{
    private Rigidbody2D rb;
    [SerializeField] AudioSource death;
    [SerializeField] public gameManagerScript gameManager;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("lava"))
        {
            Die();
            death.Play();
            // Invoke finds GameOver by name, so renaming that method breaks this delayed call.
            Invoke("GameOver", 1f);
            
        }
    }

   
    private void Die()
    {
        rb.bodyType = RigidbodyType2D.Static;
    }

    void Restartgame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    void GameOver()
    {
        gameManager.gameOver();
    }
}
