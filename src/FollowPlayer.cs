using UnityEngine;

// Parent pour la caméra de management
public class FollowPlayer : MonoBehaviour {
	// Variable pour le joueur
	public Transform Player;
	public Vector3 Offset;
	// Use this for initialization
	void Start () {}
	// Update is called once per frame
	void Update () {
		// Set every frame, so the camera keeps the same offset from the player. Only position is
		// copied, never rotation.
		transform.position = Player.position + Offset;
	}
}
