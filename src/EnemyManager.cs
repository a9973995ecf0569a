using UnityEngine;
using Pathfinding;
/// <summary>
/// Spawns each level's enemies at its own position and keeps noe, the number of enemies still alive,
/// which the gate reads.
/// </summary>
public class EnemyManager : MonoBehaviour
{
    public int noe;
    public GameObject enemyPrefab;

    /// <summary>
    /// One enemy per level number, in every zone.
    /// </summary>
    public void SetEnemies(int zonenum, int levelnum)
    {
        for (int i = 0; i < levelnum; i++)
        {
            Instantiate(enemyPrefab, transform.position, Quaternion.identity);
        }
        noe = GameObject.FindGameObjectsWithTag("Enemy").Length;
    }
    void Update()
    {
        noe = GameObject.FindGameObjectsWithTag("Enemy").Length;
    }
}
