// The start: lays out the scene as Unity would and plays it, a second a key.
using System.Reflection;
using UnityEngine;

public class Level
{
    /// <summary>
    /// Fills a private field by reflection, as serialized fields would be; a mistyped name makes
    /// GetField return null and SetValue throw.
    /// </summary>
    static void Set(Component component, string field, object value) =>
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);

    static AudioSource Sound(string name) => new GameObject(name).AddComponent<AudioSource>();

    public static void Main(string[] args)
    {
        Set(new GameObject("Music").AddComponent<BGM>(), "BGMUSIC", new[] { Sound("Music 1"), Sound("Music 2") });
        // Starts inactive so the check after the loop shows whether gameOver ran.
        var gameOverUI = new GameObject("Game Over") { activeSelf = false };
        var gameManager = new GameObject("Game Manager").AddComponent<gameManagerScript>();
        Set(gameManager, "gameOverUI", gameOverUI);
        var platform = new GameObject("Platform") { tag = "boxcheck", layer = 6 };
        platform.AddComponent<BoxCollider2D>();
        // A template only: removed from the scene it gets no frames or box-cast hits, while
        // spawned copies take its name, tag and layer.
        GameObject.scene.Remove(platform);
        var spawner = new GameObject("Spawner") { transform = { position = new(0, 5) } }.AddComponent<RandomSpawner>();
        Set(spawner, "prefab", platform);
        Set(spawner, "minTrans", -8f);
        Set(spawner, "maxTrans", 8f);
        // Layer 6 is the only bit in jumpableGround (1 << 6 = 64); the ground spans x -10..10, y
        // -1.5..-0.5.
        var ground = new GameObject("Ground") { tag = "boxcheck", layer = 6, transform = { localScale = new(20, 1), position = new(0, -1) } }.AddComponent<BoxCollider2D>();
        var lava = new GameObject("Lava") { tag = "lava", transform = { position = new(0, -4) } }.AddComponent<BoxCollider2D>();
        lava.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        lava.gameObject.AddComponent<lavaMovement>();
        var player = new GameObject("Player");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<BoxCollider2D>();
        var movement = player.AddComponent<playerMovement>();
        Set(movement, "JumpSound", Sound("Jump"));
        Set(movement, "jumpableGround", new LayerMask { value = 1 << 6 });
        var death = player.AddComponent<lavaColllistion>();
        Set(death, "death", Sound("Death"));
        death.gameManager = gameManager;
        Set(player.AddComponent<checkcollision>(), "groundtouch", Sound("Ground Touch"));
        var camera = new GameObject("Main Camera") { transform = { position = new(0, 5, -10) } };
        Set(camera.AddComponent<PlayerFollow>(), "player", player.transform);

        // Each character of the joined arguments plays one second, 50 frames of 0.02 s; with args
        // "rr" "j" the player holds right for two seconds, then presses Jump with the axis back at
        // 0.
        foreach (char key in string.Concat(args))
        {
            Input.axes["Horizontal"] = key == 'r' ? 1 : key == 'l' ? -1 : 0;
            if (key == 'j')
            {
                // Frame clears this set after its first frame, so the press lasts one frame.
                Input.buttonsDown.Add("Jump");
            }
            for (int frame = 0; frame < 50; frame++)
            {
                MonoBehaviour.Frame(0.02f);
                // After the first frame, 'b' delivers the ground collider to the player's trigger
                // handlers and 'v' the lava one.
                if (frame == 0 && key is 'b' or 'v')
                {
                    player.SendMessage("OnTriggerEnter2D", key == 'b' ? ground : lava);
                }
            }
            // Counts only spawned copies, since the template left the scene.
            Debug.Log($"player {player.transform.position} camera {camera.transform.position} lava {lava.transform.position} platforms {GameObject.scene.FindAll(o => o.name == "Platform").Count}");
        }
        if (gameOverUI.activeSelf)
        {
            Debug.Log("Game over");
        }
    }
}
