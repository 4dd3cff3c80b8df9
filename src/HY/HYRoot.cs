using UnityEngine;

namespace HY {
	// The game's root object; the ad components tell it when an ad has shown.
	public class HYRoot : MonoBehaviour {
		public static HYRoot Instance;
		public bool adPrinted;

		void Awake () {
			Instance = this;
		}
	}
}
