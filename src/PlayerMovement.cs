using UnityEngine;

// Classe pour le mouvement du joueur
public class PlayerMovement : MonoBehaviour {
	
	// Variable pour le Rigid body : physic
	public Rigidbody Rb;
	// Variable pour la force de mouvement en forward
	public float ForwardMovementForce = 1500f;
	// Variable pour la force de mouvement sideway
	public float SidewayMovementForce = 500f;
	// Variable pour le script Score
	public Score SCR; 

	// Use this for initialization
	void Start () {
	}

	// Fixedupdate appelé plusieurs fois
	public void FixedUpdate() {
		// Each physics step schedules a Movement call 2 seconds later. Control therefore starts
		// after 2 seconds and then lags input by that much.
		Invoke("Movement", 2f);
	}
	// Fonction pour le mouvement du joueur
	public void Movement () {
		// Variable pour récupérer le Axis Horizontal des input
		float movement = Input.GetAxis("Horizontal");
		// Once Score is disabled on a win or game over, the player is no longer pushed or steered.
		if (SCR.enabled) {
			Rb.AddForce(0,0,ForwardMovementForce * Time.fixedDeltaTime);
			// GetAxis is smoothed, so only full left or right input steers. Values in between
			// apply no sideways force.
			if (movement == 1){
				Rb.AddForce(SidewayMovementForce * Time.fixedDeltaTime, 0, 0, ForceMode.VelocityChange);
			}
			if (movement == -1){
				Rb.AddForce(-SidewayMovementForce * Time.fixedDeltaTime, 0, 0, ForceMode.VelocityChange);
			}
			// Vérification de la tombbée du joueur
			if (Rb.position.y < -2f) {
				FindObjectOfType<GameManager>().GameOver();
			}
		}
	}
}
