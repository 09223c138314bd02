/*
 * Activates the serialized game-over object when gameOver is called.
 */
using UnityEngine;

public class gameManagerScript : MonoBehaviour
{
    [SerializeField] GameObject gameOverUI;

    public void gameOver()
    {
        gameOverUI.SetActive(true);
    }
}
