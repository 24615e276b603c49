// Stand-in for the Facebook SDK's (a sign-in service, not rebuilt) iOS implementation: it signs in nobody.
using UnityEngine;

namespace Facebook;

public class IOSFacebook : MonoBehaviour, IFacebook
{
}
