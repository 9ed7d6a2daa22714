/*
 * Inherits the whole SceneSetup10 schedule without any changes.
 */
using UnityEngine;

public class SceneSetup12 : SceneSetup10 {
}
