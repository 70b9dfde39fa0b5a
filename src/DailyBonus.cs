/*
 * Declares an empty serializable class with no fields or behavior.
 */
using System;
using UnityEngine;

[Serializable]
public class DailyBonus
{
}
