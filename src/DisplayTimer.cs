using UnityEngine;

public class DisplayTimer : MonoBehaviour {

	/// <summary>
	/// The mission's minutes.
	/// </summary>
	public static int minutes;
}
