/*
 * Records the chosen mission type in static flags that other scenes read, plays a click sound and
 * loads scene 2, or scene 0 to go back.
 */
using UnityEngine;

public class MissionSelect : MonoBehaviour {

	public GameObject Level_text;
	
	public static bool isHostage;
	public static bool isLevelMode;
	public static bool isbombsDisposal;


	public AudioSource audio_source;
	public AudioClip audioclip;

	public void Play_clip(){
	

		audio_source.clip=audioclip;
		audio_source.Play();
	}


	/// <summary>
	/// Clearing all three flags here leaves only the mode picked next set when scene 2 loads.
	/// </summary>
	void Start () {
		Level_text.SetActive(false);
		isHostage=false;
		isLevelMode=false;
		isbombsDisposal=false;
	}

	public void hostage(){
		Level_text.SetActive(true);
		isHostage=true;
		Play_clip();
		Application.LoadLevel(2);

	}

	public void bomb(){
		Level_text.SetActive(true);
		isbombsDisposal=true;
		Play_clip();
		Application.LoadLevel(2);
	}



	public void level_mode(){
		Level_text.SetActive(true);
		isLevelMode=true;
		Play_clip();
		Application.LoadLevel(2);
	}

	public void Back_menu(){
		Level_text.SetActive(true);
		Play_clip();
		Application.LoadLevel(0);
	}

	void Update () {
	
	}
}
