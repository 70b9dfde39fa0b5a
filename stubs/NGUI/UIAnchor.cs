// Stands in for NGUI's UIAnchor: only named as a field type; it does no layout here.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
}
