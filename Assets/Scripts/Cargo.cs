using UnityEngine;

public class Cargo : MonoBehaviour 
{
	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
    private void OnCollisionEnter(Collision collision)
    {
        // Matched by name, so only an object named exactly "Terrain" destroys the cargo.
        if(collision.gameObject.name == "Terrain")
        {
			Destroy (gameObject);
			Destroy (this);

			if(LevelsSettings.IS_OFFROAD_PLUS)
			{
				// This large negative amount wipes out any extra time.
				OffroadSettings.EXTRA_TIME += -1000000.0f;
			}
        }
    }
}
