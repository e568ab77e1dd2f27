/*
 * Sample runtime callbacks that report an empty Fyber user id.
 */
using UnityEngine;

namespace TapjoyUnity
{
	public class TapjoyCallbacksSample : TapjoyRuntimeCallbacks
	{
		public override string GetFyberUserId() {
			return string.Empty;
		}
	}
}
