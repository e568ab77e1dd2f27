/*
 * Shows a native image picker through a function linked into the iOS build.
 */
using System.Runtime.InteropServices;

using UnityEngine;

public class Photo
{
	[DllImport ("__Internal")]
	private static extern void PresentImagePicker(string flag);

	public static void ShowImagePicker (string flag)
	{
		// On other platforms the call is skipped and nothing happens.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			PresentImagePicker (flag);
		}
	}
}
