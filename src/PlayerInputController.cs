/*
 * Reads input for the Player on the same object. In Update, a left click fires toward the cursor's
 * world position and keys 1–3 swap sprites. In FixedUpdate, held W, A, S and D push the player.
 */
using Pathfinding;
using UnityEngine;

public class PlayerInputController : MonoBehaviour
{
    private Player player;

    void Start()
    {
        player = GetComponent<Player>();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            player.LaunchProjectile(Camera.main.ScreenToWorldPoint(Input.mousePosition));
        }
        if(Input.GetKeyDown(KeyCode.Alpha1))
        {
            player.ChangeSprite(1);
        }
        if(Input.GetKeyDown(KeyCode.Alpha2))
        {
            player.ChangeSprite(2);
        }
        if(Input.GetKeyDown(KeyCode.Alpha3))
        {
            player.ChangeSprite(3);
        }
    }
    /// <summary>
    /// Each held key adds its own force every physics step, so holding D and W together pushes
    /// diagonally.
    /// </summary>
    void FixedUpdate()
    {
        if(Input.GetKey(KeyCode.D))
        {
            player.Move(new Vector3(1, 0, 0));
        }
       if(Input.GetKey(KeyCode.A))
        {
            player.Move(new Vector3(-1, 0, 0));
        }
        if(Input.GetKey(KeyCode.W))
        {
            player.Move(new Vector3(0, 1, 0));
        }
        if(Input.GetKey(KeyCode.S))
        {
            player.Move(new Vector3(0, -1, 0));
        }
    }
}
