using UnityEngine;

public class InsantiateAI : MonoBehaviour {

	/// <summary>
	/// The enemies that the level asks to shoot.
	/// </summary>
	public static int DeadCount;
}
