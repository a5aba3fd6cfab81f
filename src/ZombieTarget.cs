/*
 * Waits until Status.zombieCount reaches ZombiesTarget, then after 3 seconds loads GameWin on
 * level 8 or LevelCompletePage on any other level.
 */
using UnityEngine;
using System.Collections;

public class ZombieTarget : MonoBehaviour
{
	public int ZombiesTarget;

	bool lvlCompleteBool;
	bool gameWinBool;

	void Start ()
	{
		lvlCompleteBool = false;
		Status.zombieCount = 0;
		Status.levelScore = 0;
	}
	
	void Update ()
	{
		// The two flags keep Update from starting another wait coroutine during those 3 seconds.
		if(ZombiesTarget <= Status.zombieCount && !lvlCompleteBool && !gameWinBool)
		{
			if(Status.currentlevel != 8)
			{
				print("levelcomplete......");
				lvlCompleteBool = true;
				StartCoroutine(wait());
			}
			else{
				print("Game win.....");
				gameWinBool = true;
				StartCoroutine(wait());
			}
		}
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(3f);
		if(lvlCompleteBool)
		{
		Application.LoadLevel("LevelCompletePage");
		lvlCompleteBool = false;
		}
		if(gameWinBool)
		{
		Application.LoadLevel("GameWin");
		gameWinBool = false;
		}
	}
}
