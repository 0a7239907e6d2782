/*
 * Gives three enemies depth values that follow their vertical order. Each frame it snapshots the
 * player's and the enemies' positions, then tests every strict ordering of the enemies' y values
 * across several condition groups. The lowest enemy gets 5 and the highest 7 in z_position1, or 1
 * and 3 in z_position2. z_position1 is written when enemy_1 is at or above the player, or when
 * enemy_2 and enemy_3 both are. z_position2 is written when at least two enemies are below the
 * player. Several blocks can match in one frame, but for the same order they all write the same
 * values.
 */
using UnityEngine;

public class enemy_layer_sistem : MonoBehaviour
{
    /// <summary>
    /// Start replaces this with the transform tagged yaoming, so an inspector value is not kept.
    /// </summary>
    public Transform target;
    /// <summary>
    /// These are not looked up in Start and must be assigned. enemy_N is compared by position,
    /// while the enemy_scriptN found by tag receives the result, so each pair must be the same
    /// enemy or depths land on the wrong one.
    /// </summary>
    public Transform enemy_1;
    public Transform enemy_2;
    public Transform enemy_3;

    /// <summary>
    /// Per-frame copies, so every test in one Update compares a single snapshot.
    /// </summary>
    private Vector3 yao_object;
    private Vector3 enemy_object1;
    private Vector3 enemy_object2;
    private Vector3 enemy_object3;

    private enemy_ai enemy_script1;
    private enemy_ai2 enemy_script2;
    private enemy_ai3 enemy_script3;

    void Start()
    {
        // Start needs objects tagged yaoming, enemy, enemy2 and enemy3 to exist. FindWithTag
        // returns null otherwise, and reading transform or calling GetComponent on that null
        // throws.
        target = GameObject.FindWithTag("yaoming").transform;
        enemy_script1 = GameObject.FindWithTag("enemy").GetComponent<enemy_ai>();
        enemy_script2 = GameObject.FindWithTag("enemy2").GetComponent<enemy_ai2>();
        enemy_script3 = GameObject.FindWithTag("enemy3").GetComponent<enemy_ai3>();
    }

    void Update()
    {
        // Every order test uses strict <. When two enemies share a y value, e.g. 1, 1, 3, no block
        // matches and each script keeps its previous depths.
        yao_object =  new Vector3(target.position.x, target.position.y, target.position.z);
        enemy_object1 = new Vector3(enemy_1.position.x, enemy_1.position.y, enemy_1.position.z);
        enemy_object2 = new Vector3(enemy_2.position.x, enemy_2.position.y, enemy_2.position.z);
        enemy_object3 = new Vector3(enemy_3.position.x, enemy_3.position.y, enemy_3.position.z);

        // Group one: enemy_1 is at or above the player. Its six blocks cover all six strict
        // orderings of the three y values, and ranks counted from the bottom give 5, 6, 7.
        // Example: enemy y 2, 1, 3 with player y 0 matches the next block (enemy_2 lowest, enemy_1
        // middle) and writes 6, 5, 7.
        if(enemy_object1.y >= yao_object.y && enemy_object1.y < enemy_object2.y && enemy_object2.y < enemy_object3.y)
        {
            enemy_script1.z_position1 = 5;
            enemy_script2.z_position1 = 6;
            enemy_script3.z_position1 = 7;
        }
        // enemy_2 < enemy_1 < enemy_3 gives 6, 5, 7.
        if(enemy_object1.y >= yao_object.y && enemy_object2.y < enemy_object1.y && enemy_object1.y < enemy_object3.y)
        {
            enemy_script1.z_position1 = 6;
            enemy_script2.z_position1 = 5;
            enemy_script3.z_position1 = 7;
        }
        // enemy_2 < enemy_3 < enemy_1 gives 7, 5, 6.
        if(enemy_object1.y >= yao_object.y && enemy_object2.y < enemy_object3.y && enemy_object3.y < enemy_object1.y)
        {
            enemy_script1.z_position1 = 7;
            enemy_script2.z_position1 = 5;
            enemy_script3.z_position1 = 6;
        }
        // enemy_3 < enemy_2 < enemy_1 gives 7, 6, 5.
        if(enemy_object1.y >= yao_object.y && enemy_object3.y < enemy_object2.y && enemy_object2.y < enemy_object1.y)
        {
            enemy_script1.z_position1 = 7;
            enemy_script2.z_position1 = 6;
            enemy_script3.z_position1 = 5;
        }
        // enemy_3 < enemy_1 < enemy_2 gives 6, 7, 5.
        if(enemy_object1.y >= yao_object.y && enemy_object3.y < enemy_object1.y && enemy_object1.y < enemy_object2.y)
        {
            enemy_script1.z_position1 = 6;
            enemy_script2.z_position1 = 7;
            enemy_script3.z_position1 = 5;
        }
        // enemy_1 < enemy_3 < enemy_2 gives 5, 7, 6.
        if(enemy_object1.y >= yao_object.y && enemy_object1.y < enemy_object3.y && enemy_object3.y < enemy_object2.y)
        {
            enemy_script1.z_position1 = 5;
            enemy_script2.z_position1 = 7;
            enemy_script3.z_position1 = 6;
        }
        // Group two: enemy_1 and enemy_2 are at or above the player. It has the same six
        // orderings, and each writes the values group one gives that ordering. Any frame that
        // matches here also matches group one, since both require enemy_1 at or above the player.
        if(enemy_object1.y >= yao_object.y && enemy_object2.y >= yao_object.y && enemy_object1.y < enemy_object2.y && enemy_object2.y < enemy_object3.y)
        {
            enemy_script1.z_position1 = 5;
            enemy_script2.z_position1 = 6;
            enemy_script3.z_position1 = 7;
        }
        if(enemy_object1.y >= yao_object.y && enemy_object2.y >= yao_object.y && enemy_object2.y < enemy_object1.y && enemy_object1.y < enemy_object3.y)
        {
            enemy_script1.z_position1 = 6;
            enemy_script2.z_position1 = 5;
            enemy_script3.z_position1 = 7;
        }
        if(enemy_object1.y >= yao_object.y && enemy_object2.y >= yao_object.y && enemy_object2.y < enemy_object3.y && enemy_object3.y < enemy_object1.y)
        {
            enemy_script1.z_position1 = 7;
            enemy_script2.z_position1 = 5;
            enemy_script3.z_position1 = 6;
        }
        if(enemy_object1.y >= yao_object.y && enemy_object2.y >= yao_object.y && enemy_object3.y < enemy_object2.y && enemy_object2.y < enemy_object1.y)
        {
            enemy_script1.z_position1 = 7;
            enemy_script2.z_position1 = 6;
            enemy_script3.z_position1 = 5;
        }
        if(enemy_object1.y >= yao_object.y && enemy_object2.y >= yao_object.y && enemy_object3.y < enemy_object1.y && enemy_object1.y < enemy_object2.y)
        {
            enemy_script1.z_position1 = 6;
            enemy_script2.z_position1 = 7;
            enemy_script3.z_position1 = 5;
        }
        if(enemy_object1.y >= yao_object.y && enemy_object2.y >= yao_object.y && enemy_object1.y < enemy_object3.y && enemy_object3.y < enemy_object2.y)
        {
            enemy_script1.z_position1 = 5;
            enemy_script2.z_position1 = 7;
            enemy_script3.z_position1 = 6;
        }
        // Group three: enemy_1 and enemy_3 are at or above the player, with the same orderings and
        // values.
        if(enemy_object1.y >= yao_object.y && enemy_object3.y >= yao_object.y && enemy_object1.y < enemy_object2.y && enemy_object2.y < enemy_object3.y)
        {
            enemy_script1.z_position1 = 5;
            enemy_script2.z_position1 = 6;
            enemy_script3.z_position1 = 7;
        }
        if(enemy_object1.y >= yao_object.y && enemy_object3.y >= yao_object.y && enemy_object2.y < enemy_object1.y && enemy_object1.y < enemy_object3.y)
        {
            enemy_script1.z_position1 = 6;
            enemy_script2.z_position1 = 5;
            enemy_script3.z_position1 = 7;
        }
        if(enemy_object1.y >= yao_object.y && enemy_object3.y >= yao_object.y && enemy_object2.y < enemy_object3.y && enemy_object3.y < enemy_object1.y)
        {
            enemy_script1.z_position1 = 7;
            enemy_script2.z_position1 = 5;
            enemy_script3.z_position1 = 6;
        }
        if(enemy_object1.y >= yao_object.y && enemy_object3.y >= yao_object.y && enemy_object3.y < enemy_object2.y && enemy_object2.y < enemy_object1.y)
        {
            enemy_script1.z_position1 = 7;
            enemy_script2.z_position1 = 6;
            enemy_script3.z_position1 = 5;
        }
        if(enemy_object1.y >= yao_object.y && enemy_object3.y >= yao_object.y && enemy_object3.y < enemy_object1.y && enemy_object1.y < enemy_object2.y)
        {
            enemy_script1.z_position1 = 6;
            enemy_script2.z_position1 = 7;
            enemy_script3.z_position1 = 5;
        }
        if(enemy_object1.y >= yao_object.y && enemy_object3.y >= yao_object.y && enemy_object1.y < enemy_object3.y && enemy_object3.y < enemy_object2.y)
        {
            enemy_script1.z_position1 = 5;
            enemy_script2.z_position1 = 7;
            enemy_script3.z_position1 = 6;
        }
        // Group four is the only z_position1 group that does not require enemy_1 at or above the
        // player. With player y 0 and enemies -1, 2, 3, only this group writes z_position1, giving
        // 5, 6, 7. If enemy_1 is below and only one of enemy_2 or enemy_3 is at or above the
        // player, no z_position1 block matches.
        if(enemy_object2.y >= yao_object.y && enemy_object3.y >= yao_object.y && enemy_object1.y < enemy_object2.y && enemy_object2.y < enemy_object3.y)
        {
            enemy_script1.z_position1 = 5;
            enemy_script2.z_position1 = 6;
            enemy_script3.z_position1 = 7;
        }
        if(enemy_object2.y >= yao_object.y && enemy_object3.y >= yao_object.y && enemy_object2.y < enemy_object1.y && enemy_object1.y < enemy_object3.y)
        {
            enemy_script1.z_position1 = 6;
            enemy_script2.z_position1 = 5;
            enemy_script3.z_position1 = 7;
        }
        if(enemy_object2.y >= yao_object.y && enemy_object3.y >= yao_object.y && enemy_object2.y < enemy_object3.y && enemy_object3.y < enemy_object1.y)
        {
            enemy_script1.z_position1 = 7;
            enemy_script2.z_position1 = 5;
            enemy_script3.z_position1 = 6;
        }
        if(enemy_object2.y >= yao_object.y && enemy_object3.y >= yao_object.y && enemy_object3.y < enemy_object2.y && enemy_object2.y < enemy_object1.y)
        {
            enemy_script1.z_position1 = 7;
            enemy_script2.z_position1 = 6;
            enemy_script3.z_position1 = 5;
        }
        if(enemy_object2.y >= yao_object.y && enemy_object3.y >= yao_object.y && enemy_object3.y < enemy_object1.y && enemy_object1.y < enemy_object2.y)
        {
            enemy_script1.z_position1 = 6;
            enemy_script2.z_position1 = 7;
            enemy_script3.z_position1 = 5;
        }
        if(enemy_object2.y >= yao_object.y && enemy_object3.y >= yao_object.y && enemy_object1.y < enemy_object3.y && enemy_object3.y < enemy_object2.y)
        {
            enemy_script1.z_position1 = 5;
            enemy_script2.z_position1 = 7;
            enemy_script3.z_position1 = 6;
        }
        // z_position2 uses 1, 2, 3 in the same bottom-up order. This group needs enemy_1 and
        // enemy_2 strictly below the player. Example: player y 5 and enemies 1, 3, 4 match this
        // first block and the same ordering in the next three groups, all writing 1, 2, 3.
        // z_position1 is untouched that frame, since neither enemy_1 nor the pair enemy_2, enemy_3
        // is at or above 5.
        if(enemy_object1.y < yao_object.y && enemy_object2.y < yao_object.y && enemy_object1.y < enemy_object2.y && enemy_object2.y < enemy_object3.y)
        {
            enemy_script1.z_position2 = 1;
            enemy_script2.z_position2 = 2;
            enemy_script3.z_position2 = 3;
        }
        // enemy_2 < enemy_1 < enemy_3 gives 2, 1, 3.
        if(enemy_object1.y < yao_object.y && enemy_object2.y < yao_object.y && enemy_object2.y < enemy_object1.y && enemy_object1.y < enemy_object3.y)
        {
            enemy_script1.z_position2 = 2;
            enemy_script2.z_position2 = 1;
            enemy_script3.z_position2 = 3;
        }
        if(enemy_object1.y < yao_object.y && enemy_object2.y < yao_object.y && enemy_object2.y < enemy_object3.y && enemy_object3.y < enemy_object1.y)
        {
            enemy_script1.z_position2 = 3;
            enemy_script2.z_position2 = 1;
            enemy_script3.z_position2 = 2;
        }
        // enemy_3 < enemy_2 < enemy_1 gives 3, 2, 1.
        if(enemy_object1.y < yao_object.y && enemy_object2.y < yao_object.y && enemy_object3.y < enemy_object2.y && enemy_object2.y < enemy_object1.y)
        {
            enemy_script1.z_position2 = 3;
            enemy_script2.z_position2 = 2;
            enemy_script3.z_position2 = 1;
        }
        if(enemy_object1.y < yao_object.y && enemy_object2.y < yao_object.y && enemy_object3.y < enemy_object1.y && enemy_object1.y < enemy_object2.y)
        {
            enemy_script1.z_position2 = 2;
            enemy_script2.z_position2 = 3;
            enemy_script3.z_position2 = 1;
        }
        if(enemy_object1.y < yao_object.y && enemy_object2.y < yao_object.y && enemy_object1.y < enemy_object3.y && enemy_object3.y < enemy_object2.y)
        {
            enemy_script1.z_position2 = 1;
            enemy_script2.z_position2 = 3;
            enemy_script3.z_position2 = 2;
        }
        // Repeats the conditions of the six blocks above with the same values.
        if(enemy_object1.y < yao_object.y && enemy_object2.y < yao_object.y && enemy_object1.y < enemy_object2.y && enemy_object2.y < enemy_object3.y)
        {
            enemy_script1.z_position2 = 1;
            enemy_script2.z_position2 = 2;
            enemy_script3.z_position2 = 3;
        }
        if(enemy_object1.y < yao_object.y && enemy_object2.y < yao_object.y && enemy_object2.y < enemy_object1.y && enemy_object1.y < enemy_object3.y)
        {
            enemy_script1.z_position2 = 2;
            enemy_script2.z_position2 = 1;
            enemy_script3.z_position2 = 3;
        }
        if(enemy_object1.y < yao_object.y && enemy_object2.y < yao_object.y && enemy_object2.y < enemy_object3.y && enemy_object3.y < enemy_object1.y)
        {
            enemy_script1.z_position2 = 3;
            enemy_script2.z_position2 = 1;
            enemy_script3.z_position2 = 2;
        }
        if(enemy_object1.y < yao_object.y && enemy_object2.y < yao_object.y && enemy_object3.y < enemy_object2.y && enemy_object2.y < enemy_object1.y)
        {
            enemy_script1.z_position2 = 3;
            enemy_script2.z_position2 = 2;
            enemy_script3.z_position2 = 1;
        }
        if(enemy_object1.y < yao_object.y && enemy_object2.y < yao_object.y && enemy_object3.y < enemy_object1.y && enemy_object1.y < enemy_object2.y)
        {
            enemy_script1.z_position2 = 2;
            enemy_script2.z_position2 = 3;
            enemy_script3.z_position2 = 1;
        }
        if(enemy_object1.y < yao_object.y && enemy_object2.y < yao_object.y && enemy_object1.y < enemy_object3.y && enemy_object3.y < enemy_object2.y)
        {
            enemy_script1.z_position2 = 1;
            enemy_script2.z_position2 = 3;
            enemy_script3.z_position2 = 2;
        }
        // enemy_1 and enemy_3 are below the player.
        if(enemy_object1.y < yao_object.y && enemy_object3.y < yao_object.y && enemy_object1.y < enemy_object2.y && enemy_object2.y < enemy_object3.y)
        {
            enemy_script1.z_position2 = 1;
            enemy_script2.z_position2 = 2;
            enemy_script3.z_position2 = 3;
        }
        if(enemy_object1.y < yao_object.y && enemy_object3.y < yao_object.y && enemy_object2.y < enemy_object1.y && enemy_object1.y < enemy_object3.y)
        {
            enemy_script1.z_position2 = 2;
            enemy_script2.z_position2 = 1;
            enemy_script3.z_position2 = 3;
        }
        if(enemy_object1.y < yao_object.y && enemy_object3.y < yao_object.y && enemy_object2.y < enemy_object3.y && enemy_object3.y < enemy_object1.y)
        {
            enemy_script1.z_position2 = 3;
            enemy_script2.z_position2 = 1;
            enemy_script3.z_position2 = 2;
        }
        if(enemy_object1.y < yao_object.y && enemy_object3.y < yao_object.y && enemy_object3.y < enemy_object2.y && enemy_object2.y < enemy_object1.y)
        {
            enemy_script1.z_position2 = 3;
            enemy_script2.z_position2 = 2;
            enemy_script3.z_position2 = 1;
        }
        if(enemy_object1.y < yao_object.y && enemy_object3.y < yao_object.y && enemy_object3.y < enemy_object1.y && enemy_object1.y < enemy_object2.y)
        {
            enemy_script1.z_position2 = 2;
            enemy_script2.z_position2 = 3;
            enemy_script3.z_position2 = 1;
        }
        if(enemy_object1.y < yao_object.y && enemy_object3.y < yao_object.y && enemy_object1.y < enemy_object3.y && enemy_object3.y < enemy_object2.y)
        {
            enemy_script1.z_position2 = 1;
            enemy_script2.z_position2 = 3;
            enemy_script3.z_position2 = 2;
        }
        // enemy_2 and enemy_3 are below the player.
        if(enemy_object2.y < yao_object.y && enemy_object3.y < yao_object.y && enemy_object1.y < enemy_object2.y && enemy_object2.y < enemy_object3.y)
        {
            enemy_script1.z_position2 = 1;
            enemy_script2.z_position2 = 2;
            enemy_script3.z_position2 = 3;
        }
        if(enemy_object2.y < yao_object.y && enemy_object3.y < yao_object.y && enemy_object2.y < enemy_object1.y && enemy_object1.y < enemy_object3.y)
        {
            enemy_script1.z_position2 = 2;
            enemy_script2.z_position2 = 1;
            enemy_script3.z_position2 = 3;
        }
        if(enemy_object2.y < yao_object.y && enemy_object3.y < yao_object.y && enemy_object2.y < enemy_object3.y && enemy_object3.y < enemy_object1.y)
        {
            enemy_script1.z_position2 = 3;
            enemy_script2.z_position2 = 1;
            enemy_script3.z_position2 = 2;
        }
        // Take player y 2 and enemies 3, 1, 0. enemy_1 is above the player, so group one's block
        // for this same order writes z_position1 7, 6, 5, while this block writes z_position2 3,
        // 2, 1. Both fields can change in one frame.
        if(enemy_object2.y < yao_object.y && enemy_object3.y < yao_object.y && enemy_object3.y < enemy_object2.y && enemy_object2.y < enemy_object1.y)
        {
            enemy_script1.z_position2 = 3;
            enemy_script2.z_position2 = 2;
            enemy_script3.z_position2 = 1;
        }
        if(enemy_object2.y < yao_object.y && enemy_object3.y < yao_object.y && enemy_object3.y < enemy_object1.y && enemy_object1.y < enemy_object2.y)
        {
            enemy_script1.z_position2 = 2;
            enemy_script2.z_position2 = 3;
            enemy_script3.z_position2 = 1;
        }
        if(enemy_object2.y < yao_object.y && enemy_object3.y < yao_object.y && enemy_object1.y < enemy_object3.y && enemy_object3.y < enemy_object2.y)
        {
            enemy_script1.z_position2 = 1;
            enemy_script2.z_position2 = 3;
            enemy_script3.z_position2 = 2;
        }
        
        

    }
}
