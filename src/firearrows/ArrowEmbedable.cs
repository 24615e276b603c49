/*
 * Marker component: ArrowLogic arrows stick only in objects carrying it.
 */
using UnityEngine;

namespace firearrows
{
public class ArrowEmbedable : MonoBehaviour {
	
}

}
