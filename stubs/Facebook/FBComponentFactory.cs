// Stand-in for the Facebook SDK's (a sign-in service, not rebuilt) factory of its components, all on one object.
using UnityEngine;

namespace Facebook;

public static class FBComponentFactory
{
	public static T GetComponent<T>() where T : MonoBehaviour, new()
	{
		var sdk = GameObject.Find("FacebookSDK") ?? new GameObject("FacebookSDK");
		return sdk.GetComponent<T>() ?? sdk.AddComponent<T>();
	}
}
