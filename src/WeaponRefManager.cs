/*
 * Persists a status integer per character and per weapon in PlayerPrefs under indexed keys, plus
 * the currently equipped indices; setting a status of 2 also marks that index as equipped.
 */
using UnityEngine;

public class WeaponRefManager : MonoBehaviour {

	public WeaponRefManager(){

	}

	/// <summary>
	/// Index 0 reads a stored or missing 0 as 1, so it never reports 0; a fresh install returns 1
	/// for index 0 and 0 for index 1.
	/// </summary>
	public static int getCharacterStatus(int characterIndex = 0){

		string key = "character_status_" + characterIndex.ToString ();
		int value = PlayerPrefs.GetInt (key, 0);

		if (characterIndex == 0 && value == 0) {
			value = 1;
				}

		return value;
	}

	public static void setCharacterStatus(int characterIndex = 0, int status = 1){

		string key = "character_status_" + characterIndex.ToString ();
		PlayerPrefs.SetInt (key, status);

		if (status == 2) {
			PlayerPrefs.SetInt("current_character", characterIndex);
				}
	}

	public static int getCurrentCharacterEquipped(){
		return PlayerPrefs.GetInt ("current_character", 0);
	}

	/// <summary>
	/// Same rule as for characters: weapon 0 never reports 0.
	/// </summary>
	public static int getWeaponStatus(int weaponIndex = 0){
		
		string key = "weapon_status_" + weaponIndex.ToString ();
		int value = PlayerPrefs.GetInt (key, 0);
		
		if (weaponIndex == 0 && value == 0) {
			value = 1;
				}
		
		return value;
	}
	
	public static void setWeaponStatus(int weaponIndex = 0, int status = 1){
		
		string key = "weapon_status_" + weaponIndex.ToString ();
		PlayerPrefs.SetInt (key, status);
		
		if (status == 2) {
			PlayerPrefs.SetInt("current_weapon", weaponIndex);
				}
	}
	
	public static int getCurrentWeaponEquipped(){
		return PlayerPrefs.GetInt ("current_weapon", 0);
	}

	/// <summary>
	/// Clears characters 0 to 2 and weapons 0 and 1, then sets index 0 of each to 2, which also
	/// equips it.
	/// </summary>
	public static void reset(){
		for (int i = 0; i<3; i++) {
			setCharacterStatus(i, 0);		
				}

		for (int i = 0; i<2; i++) {
			setWeaponStatus(i,0);
				}

		//set default
		setCharacterStatus (0, 2);
		setWeaponStatus (0, 2);
	}
}
