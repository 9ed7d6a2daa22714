/*
 * Uses PlayerWeapon's base sound, volleys and upgrade schedule unchanged.
 */
using UnityEngine;

public class PlayerWeapon0 : PlayerWeapon {

}
