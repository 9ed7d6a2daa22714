/*
 * Inherits the whole SceneSetup11 schedule without any changes.
 */
using UnityEngine;

public class SceneSetup13 : SceneSetup11 {
}
