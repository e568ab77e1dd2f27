using UnityEngine;

namespace TapjoyUnity.Internal
{
	public sealed class TapjoyUnityInit : MonoBehaviour
	{
		void Awake()
		{
#if UNITY_ANDROID && !UNITY_EDITOR
			ApiBindingAndroid.Install();
#endif
		}
	}
}
