using UnityEngine;
using UnityEngine.SceneManagement;

// Classe pour le management du jeu
public class GameManager : MonoBehaviour {

	// Variable de score
	public Score Text;
	// Variable pour check la fin du jeu
	bool Ended;
	float Delay = 2f;
		
	// Use this for initialization
	void Start () {
		Text.enabled = true;
	}
	// Update is called once per frame
	void Update () {
	}
	// Fonction game over
	public void GameOver() {
		// Obstacle hits and falling can both call this many times; the flag keeps it to one
		// message and one scheduled restart.
		if (Ended == false) {
			// Si le jeu n'est pas fini
			Ended = true;
			// Turning Score off stops its Update from overwriting this text. PlayerMovement also
			// stops pushing once it sees Score disabled.
			Text.enabled = false;
			Text.ScoreText.text = "Game Over";
			Debug.Log("Game Over !");
			// Called by name, so renaming Restart silently breaks the reload.
			Invoke("Restart", Delay);
		}
	}
	void Restart() {
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}
	/// <summary>
	/// There is no restart here, so the level stays loaded after a win.
	/// </summary>
	public void Win() {
		if (Ended) return;
		Text.enabled = false;
		Text.ScoreText.text = "You Win !";
		Debug.Log("You Win !");
	}
}
