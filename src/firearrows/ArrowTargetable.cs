/*
 * Marker component: ArrowLogic sends hit callbacks only to objects carrying it.
 */
using UnityEngine;

namespace firearrows
{
public class ArrowTargetable : MonoBehaviour {
}

}
