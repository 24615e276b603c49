// Stand-in for the Facebook SDK's (a sign-in service, not rebuilt) entry point: it only holds the implementation
// that a loader hands on.
using UnityEngine;

namespace Facebook;

public class FB
{
	public static IFacebook FacebookImpl { get; private set; }

	public abstract class CompiledFacebookLoader : MonoBehaviour
	{
		protected abstract IFacebook fb { get; }

		public void Start() { FacebookImpl = fb; }
	}
}
