/*
 * At Awake, hides the splash objects linked to other runtime platforms, and hides the default
 * splash when any link matches the current platform.
 */
using DallaVo;
using UnityEngine;

namespace Template
{
	public class PlatformSplashSelector : UnityBehaviour
	{
		[SerializeField]
		private PlatformSplashObjectLink[] platformSplashObjectLinks = null;
		
		[SerializeField]
		private GameObject defaultSplashObject = null;
		
		[System.Serializable]
		private class PlatformSplashObjectLink
		{
			public RuntimePlatform runtimePlatform = default;
			public GameObject splashObject = null;
		}

		public override void Awake()
		{
			base.Awake();
			
			bool foundPlatformSplashObject = false;
			
			foreach (PlatformSplashObjectLink platformSplashObjectLink in platformSplashObjectLinks)
			{
				// Matching objects are left as they are, not activated; on Android with Android
				// and IPhonePlayer links, only the IPhonePlayer object and the default get hidden.
				if (platformSplashObjectLink.runtimePlatform == Application.platform)
				{
					foundPlatformSplashObject = true;
				}
				else
				{
					platformSplashObjectLink.splashObject.SetActive(false);
				}
			}
			
			if (foundPlatformSplashObject)
			{
				defaultSplashObject.SetActive(false);
			}
		}
	}
}
