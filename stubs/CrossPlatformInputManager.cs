// Stand-in for the standard assets' CrossPlatformInputManager: a button pressed or released
// through SetButtonDown / SetButtonUp reads as down / up in the next frame only.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		private static readonly Dictionary<(string, bool), int> frames = new Dictionary<(string, bool), int>();

		public static void SetButtonDown(string name) => frames[(name, true)] = Engine.frame + 1;

		public static void SetButtonUp(string name) => frames[(name, false)] = Engine.frame + 1;

		public static bool GetButtonDown(string name) => frames.GetValueOrDefault((name, true)) == Engine.frame;

		public static bool GetButtonUp(string name) => frames.GetValueOrDefault((name, false)) == Engine.frame;
	}
}
