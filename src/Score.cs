using UnityEngine;
using UnityEngine.UI;

// Classe qui gère le score

public class Score : MonoBehaviour {
	// Variable pour récupérer le player et position
	public Transform Player;
	// Variable pour le texte dans l'écran
	public Text ScoreText;
		
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// On ne prend que la position z qui correspont à la longeur de la distance du joueur
		Vector3 position = Player.position;
		// Position z of 123 shows "12". While z is zero or negative, the last text stays.
		if (position.z > 0) {
			ScoreText.text = (position.z/10).ToString("0");
		}
	}
}
