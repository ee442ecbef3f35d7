/*
 * Declares a component with no members, attached to the Player object.
 */
using UnityEngine;

public class Gun : MonoBehaviour {
}
