/*
 * Pauses the game and shows a briefing whose text depends on which MissionSelect flag is set,
 * built from counts and minutes read as static values from other classes, until Start_mission
 * hides it and resumes time.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionObjective : MonoBehaviour {
	public GameObject desPannel;
	public Text des_text;

	bool isDes=false;


	void Start () {
	
		isDes=false;
		Time.timeScale=0;
		if(MissionSelect.isbombsDisposal==true){
			des_text.text="      Desfuse Bombs\n"+"Hi commando Shoot "+ InsantiateAI.DeadCount+" Enemy and "+
				"defuse "+bombsInsantiate.SpawnCount+" bombs "+
				"in "+DisplayTimer.minutes+" minuts.";
		}else if(MissionSelect.isHostage==true){	
			des_text.text="       Hostage Rescue\n"+"Hi commando Shoot "+ InsantiateAI.DeadCount+" Enemy and "+
				"take rescue of  "+ HostageInsantiate.SpawnCount+ " Hostage "+
				"in "+DisplayTimer.minutes+" minuts.";

		}else{
			des_text.text="       Level Mode\n"+"Hi commando Shoot "+ InsantiateAI.DeadCount+" Enemy"+
				" in "+DisplayTimer.minutes+" minuts.";
		}
		desPannel.SetActive(true);

	}

	void Delaay(){

		Time.timeScale=0;
	}
	void Update () {

		// Re-pauses every frame until Start_mission sets isDes.
		if(!isDes)
			Time.timeScale=0;
	
	}
	public void Start_mission(){
		isDes=true;
		desPannel.SetActive(false);
		Time.timeScale=1;
	}
}
