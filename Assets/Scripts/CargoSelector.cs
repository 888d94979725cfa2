/*
 * After a short delay, enables the cargo object that levelCargoID assigns to the active level.
 */
using System.Collections;
using UnityEngine;

public class CargoSelector : MonoBehaviour 
{
	public GameObject[] cargo;
	public int[] levelCargoID;

	void Start()
	{
		StartCoroutine(Init());
	}

	private IEnumerator Init()
	{
		yield return new WaitForSeconds(0.1f);
	
		// Level ids are 1-based; a cargo id of 0 means no cargo, and id 2 enables cargo[1].
		int cargoId = levelCargoID[LevelCoreSettings.activeLevelId - 1];
	
		Debug.Log("Cargo cargoId:" + cargoId + " LevelCore.activeLevelId:" + LevelCoreSettings.activeLevelId);
		
		if(cargoId>0)
		{
			cargo[cargoId - 1].SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
}
