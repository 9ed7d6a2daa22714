/*
 * Uses PlayerWeapon2's sound, volleys and upgrades unchanged.
 */
using UnityEngine;

public class PlayerWeapon6 : PlayerWeapon2 {

}
