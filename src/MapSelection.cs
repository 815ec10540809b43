/*
 * Tracks which of four maps is selected, storing the choice as an integer under the PlayerPrefs
 * key "counter" so it persists between sessions. Map1 to Map4 write and save that key, then show
 * the chosen map object and title at once. Update reads the key every frame and reapplies the same
 * view. It is also the only place the button images are colored, so a new highlight appears on the
 * frame after a selection.
 */
using UnityEngine;
using UnityEngine.UI;


public class MapSelection : MonoBehaviour {

	public Color highlighted; 
	public Color normal;
	public Image Map1_Button;
	public Image Map2_Button;
	public Image Map3_Button;
	public Image Map4_Button;
	public Text Map_tite;
	public GameObject Map_1;
	public GameObject Map_2;
	public GameObject Map_3;
	public GameObject Map_4;


	public bool isMap1;
	public bool isMap2;
	public bool isMap3;
	public bool isMap4;

	/// <summary>
	/// Only Map1 to Map4 write this field, and Update reads the stored preference rather than this
	/// field, so after a restart it keeps its Inspector value.
	/// </summary>
	public int counter;
	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () {
		// GetInt returns 0 when the key is missing, and 0 matches none of the four branches: every
		// button stays normal, and the title and map objects keep their scene state.
		if(PlayerPrefs.GetInt ("counter") == 1){
			isMap1 = true;
			isMap2 = false;
			isMap3 = false;
			isMap4 = false;
			Map_tite.text = "MAP 1";
			Map_1.SetActive (true);
			Map_2.SetActive (false);
			Map_3.SetActive (false);
			Map_4.SetActive (false);

			Map1_Button.color = highlighted;
		}else{
			Map1_Button.color = normal;
		}
		if(PlayerPrefs.GetInt ("counter") == 2){
			isMap2 = true;
			isMap1 = false;
			isMap3 = false;
			isMap4 = false;
			Map_tite.text = "MAP 2";
			Map_1.SetActive (false);
			Map_2.SetActive (true);
			Map_3.SetActive (false);
			Map_4.SetActive (false);

			Map2_Button.color = highlighted;
		}else{
			Map2_Button.color = normal;
		}
		if(PlayerPrefs.GetInt ("counter") == 3){
			isMap3 = true;
			isMap2 = false;
			isMap1 = false;
			isMap4 = false;
			Map_tite.text = "MAP 3";
			Map_1.SetActive (false);
			Map_2.SetActive (false);
			Map_3.SetActive (true);
			Map_4.SetActive (false);

			Map3_Button.color = highlighted;
		}else{
			Map3_Button.color = normal;
		}
		if(PlayerPrefs.GetInt ("counter") == 4){
			isMap4 = true;
			isMap2 = false;
			isMap3 = false;
			isMap1 = false;
			Map_tite.text = "MAP 4";
			Map_1.SetActive (false);
			Map_2.SetActive (false);
			Map_3.SetActive (false);
			Map_4.SetActive (true);

			Map4_Button.color = highlighted;
		}else{
			Map4_Button.color = normal;
		}
	}

	public void Map1()
	{
		counter=1;
		// Save writes the preference immediately rather than waiting for a clean application exit.
		PlayerPrefs.SetInt ("counter", counter);
		PlayerPrefs.Save ();

		isMap2 = false;
		isMap3 = false;
		isMap4 = false;

		isMap1 = true;
		Map_tite.text = "MAP 1";
		Map_1.SetActive (true);
		Map_2.SetActive (false);
		Map_3.SetActive (false);
		Map_4.SetActive (false);

	}
	public void Map2()
	{
		counter=2;
		PlayerPrefs.SetInt ("counter", counter);
		PlayerPrefs.Save ();
		isMap1 = false;
		isMap3 = false;
		isMap4 = false;

		isMap2 = true;
		Map_tite.text = "MAP 2";
		Map_1.SetActive (false);
		Map_2.SetActive (true);
		Map_3.SetActive (false);
		Map_4.SetActive (false);

	}
	public void Map3()
	{
		counter=3;
		PlayerPrefs.SetInt ("counter", counter);
		PlayerPrefs.Save ();
		isMap2 = false;
		isMap1 = false;
		isMap4 = false;

		isMap3 = true;
		Map_tite.text = "MAP 3";
		Map_1.SetActive (false);
		Map_2.SetActive (false);
		Map_3.SetActive (true);
		Map_4.SetActive (false);
	}
	public void Map4()
	{
		// Same steps as Map1, with index 4 and only Map_4 left active.
		counter=4;
		PlayerPrefs.SetInt ("counter", counter);
		PlayerPrefs.Save ();

		isMap2 = false;
		isMap3 = false;
		isMap1 = false;

		isMap4 = true;
		Map_tite.text = "MAP 4";
		Map_1.SetActive (false);
		Map_2.SetActive (false);
		Map_3.SetActive (false);
		Map_4.SetActive (true);
	}
}
