using UnityEngine;

public class bombsInsantiate : MonoBehaviour {

	/// <summary>
	/// The bombs spawned in the level.
	/// </summary>
	public static int SpawnCount;
}
