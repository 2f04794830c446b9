/*
 * Empty component, expected on the player kept across a scene load.
 */
using UnityEngine;

public class LevelHelper : MonoBehaviour
{
}
