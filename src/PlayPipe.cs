using UnityEngine;
using System.Collections;

public class PlayPipe : MonoBehaviour
{
	bool isSided = false;
	
	public int side = 1;
	
	float speed = 100f;
	
	int collisionCount=0;

	
	public GameObject zombie;
	
	void Start ()
	{
	}
	
	void Update ()
	{
	// Leftward cleanup is skipped while the parent spawner is frozen, so a pipe hit by the player
	// is removed only by waitForMonster.
	if(transform.parent.GetComponent<ZombieSpawner>().freeze==false){
		
		if (transform.localPosition.x < 0)
		{
			// Destroys the whole parent, taking sibling objects with it, once this pipe passes x=0
			// in local space.
			Destroy (gameObject.transform.parent.gameObject);
			
		}
		
	}		
		
	}
    void OnCollisionEnter(Collision coll)
    {
        collisionCount = collisionCount + 1;
        // collisionCount is never reset, so only the first collision of this object's life is
        // handled; if that one is not with the Player, later Player hits are ignored.
        if (collisionCount == 1)
        {
            if (coll.gameObject.tag == "Player")
            {
                StartCoroutine(waitForMonster(1.0f));
                Destroy(transform.parent.GetComponent<ZombieSpawner>()._gquad);
                transform.parent.GetComponent<ZombieSpawner>().freeze = true;

            }
        }
    }
	
    IEnumerator waitForMonster(float _time)
    {
        yield return new WaitForSeconds(_time);
        
        KoalaScript.koalajump = false;
		
        // The parent is destroyed one second after the hit, which also ends this coroutine's
        // owner.
        Destroy(gameObject.transform.parent.gameObject);
    }
}
