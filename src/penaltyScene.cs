using UnityEngine;

/// <summary>
/// Empty component; adding it to an object has no effect.
/// </summary>
public class penaltyScene : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
