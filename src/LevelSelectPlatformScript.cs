/*
 * Defines an empty component that adds no behavior to its object.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelSelectPlatformScript : MonoBehaviour
{
}
