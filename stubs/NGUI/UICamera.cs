// Stands in for NGUI's UICamera: the scripts only enable and disable it; the host's click command delivers NGUI's OnPress/OnClick/OnSubmit messages.
using UnityEngine;

public class UICamera : MonoBehaviour
{
}
