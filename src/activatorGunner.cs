using UnityEngine;

public class activatorGunner : MonoBehaviour {

	/// <summary>
	/// The weapon that the player holds, set when the player switches weapons.
	/// </summary>
	public static string Weapon_Name;
}
