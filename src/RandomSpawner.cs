/*
 * Spawns a copy of the prefab every secondSpawn seconds, for as long as this object runs, at a
 * random x between minTrans and maxTrans and at this object's height, each copy with a random
 * scale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class RandomSpawner : MonoBehaviour
{
    [SerializeField] private GameObject prefab;
    [SerializeField] private float minTrans;
    [SerializeField] private float maxTrans;
    [SerializeField] private int secondSpawn = 3;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(PlatformSpawn());
    }

    IEnumerator PlatformSpawn()
    {
        
        while (true)
        {
            
            float spawnX = Random.Range(minTrans, maxTrans);

            Vector3 spawnedPosition = new Vector3(spawnX, transform.position.y);
            var spawnObject = Instantiate(prefab, spawnedPosition, Quaternion.identity);

            // Width is drawn from 3 to 9 and height from 2 to 9, so the spawned objects vary in
            // size.
            spawnObject.transform.localScale = new Vector2(Random.Range(3f, 9f), Random.Range(2f, 9f));
            yield return new WaitForSeconds(secondSpawn);
            
        }

    }

   
}
