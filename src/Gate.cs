/*
 * Keeps the gate object on the x axis. Start places it at (12, 0, 0) and finds the EnemyManager
 * component. Each frame, Update moves the gate to x = 15 while enemymanager.noe is below 1, and to
 * x = 12 otherwise.
 */
using UnityEngine;
using Pathfinding;
public class Gate : MonoBehaviour
{
    public GameObject EM;
    public EnemyManager enemymanager;
    public GameObject gatePrefab;
    void Start()
    {
        this.transform.position = new Vector3(12, 0, 0);
        EM = GameObject.Find("EnemyManager");
        gatePrefab = GameObject.Find("Gate");
        enemymanager = EM.GetComponent<EnemyManager>();
    }
        public void MoveGateInPlace()
    {
        Debug.Log("Gate placed!");
        this.transform.position = new Vector3(12, 0, 0);
    }
    void Update()
    {
        if(enemymanager.noe < 1)
        {
            this.transform.position = new Vector3(15, 0, 0);
        }
        else
            this.transform.position = new Vector3(12, 0, 0);
    }

}
