using UnityEngine;

// Classe pour vérifier les collisions des objets
public class PlayerCollision : MonoBehaviour {

	// Mouvement
	public PlayerMovement movement;
	
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	// Fonction pour vérifier lorsqu'une collision est détectée
	private void OnCollisionEnter(Collision Info) {
		// Tags must match exactly. Both checks are independent.
		if (Info.collider.tag == "Obstacles") {
			Debug.Log("You Lose !");
			FindObjectOfType<GameManager>().GameOver();
		}
		if (Info.collider.tag == "Finish") {
			FindObjectOfType<GameManager>().Win();
		}
	}
}
