/*
 * Declares a component type with no fields or behaviour of its own.
 */
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class ParticleSpawn : MonoBehaviour
{
}
