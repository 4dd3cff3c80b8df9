// Plays Unity's part; the README tells its arguments.
using System;
using System.Linq;
using UnityEngine;

// AddComponent runs each Awake at once, so HYRoot.Instance is set as soon as the array's first
// element is made.
var gameObject = new GameObject ();
MonoBehaviour[] components = { gameObject.AddComponent<HY.HYRoot> (), gameObject.AddComponent<AppodealComponent> (), gameObject.AddComponent<FacebookAudience> () };
// Each name=value argument sets the public field of that name on every component that has one,
// converted to the field's type; Split with a limit of 2 keeps any later '=' in the value.
foreach (var setting in args.Where (argument => argument.Contains ('=')).Select (argument => argument.Split ('=', 2))) {
	foreach (var component in components) {
		var field = component.GetType ().GetField (setting[0]);
		field?.SetValue (component, Convert.ChangeType (setting[1], field.FieldType));
	}
}
// Start is sent only after the settings, so the components start with their fields already set.
gameObject.SendMessage ("Start");
foreach (var call in args.Where (argument => !argument.Contains ('=')).Select (argument => argument.Split ('.'))) {
	var component = components.First (candidate => candidate.GetType ().Name == call[0]);
	var method = component.GetType ().GetMethod (call[1]);
	method.Invoke (component, method.GetParameters ().Length == 0 ? null : new object[] { GoogleMobileAds.Api.AdPosition.Bottom });
	// One frame follows each call, so a routine that the call started advances once more before
	// adPrinted is read.
	MonoBehaviour.Step ();
	Console.WriteLine ("adPrinted: " + HY.HYRoot.Instance.adPrinted);
}
