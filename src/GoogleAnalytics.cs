using UnityEngine;

public class GoogleAnalytics
{
	// The Android activity that takes the analytics events (generateGAEvent).
	public static AndroidJavaObject GAActivity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity");
}
