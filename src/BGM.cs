using UnityEngine;

public class BGM : MonoBehaviour
{
    [SerializeField] AudioSource[] BGMUSIC;
    // Start is called before the first frame update
    void Start()
    {
        // Integer Range excludes the max, so only the first two sources can be picked.
        int random = UnityEngine.Random.Range(0, 2);
        Debug.Log(random);
        BGMUSIC[random].Play();

    }

}
