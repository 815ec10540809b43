using UnityEngine;

public class bombTrigger : MonoBehaviour 
{
	/// <summary>
	/// Static, so shared by every bombTrigger; Start resets all three for the level's new play.
	/// </summary>
	public static int bomb_Counter;
	public static int Flesh_Counter;

	public static bool isBombPicked;


	// Use this for initialization
	void Start () 
	{
		bomb_Counter = 0;
		Flesh_Counter = 0;

		isBombPicked = false;
	}//void Start () 
	
	
	// Update is called once per frame
	void Update () 
	{	
	}//void Update ()
	
	void OnTriggerEnter(Collider other)
	{
		if( other.GetComponent<BoxCollider>() != null && other.GetComponent<BoxCollider>().tag == "bomb")
		{
			bomb_Counter ++;
			
			// Counted first; the bomb stays 0.1 seconds before removal.
			Destroy(other.gameObject, 0.1f);
		}


		if( other.GetComponent<CapsuleCollider>() != null && other.GetComponent<CapsuleCollider>().tag == "Flesh")
		{
			Flesh_Counter ++;
			
			print("Follow mw Robot");


		}

	}//void OnTriggerEnter()




}//public class bombTrigger : MonoBehaviour 
