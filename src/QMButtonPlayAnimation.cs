using UnityEngine;

// The press animation of a button; the guild screens only switch it on and off (enabled), which
// is all that is asked of it.
public class QMButtonPlayAnimation : MonoBehaviour
{
}
