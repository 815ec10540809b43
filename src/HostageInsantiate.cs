using UnityEngine;

public class HostageInsantiate : MonoBehaviour {

	/// <summary>
	/// The hostages spawned in the level.
	/// </summary>
	public static int SpawnCount;
}
