/*
 * Moves the player sideways at a fixed speed while any key is held, heading toward whichever
 * screen half the mouse is on. It mirrors the sprite with Flip, drives the andando animation flag,
 * and recolors the listed sprites on touching mudaCor triggers.
 */
using UnityEngine;

public class Controller : MonoBehaviour {

	public Color cor;
	public SpriteRenderer[] sr;

	public bool lookRight = true;

	private Vector3 targetPosition;
	private Rigidbody2D rb;
	private float forwardSpeed = 2.0f;
	public AudioClip mudaCor;

	private Animator animaTriang;

	void Start() {
		targetPosition = transform.position;
		rb = GetComponent<Rigidbody2D>();
		animaTriang = GetComponent<Animator> ();
	}

	void Update() {
		animaTriang.SetBool("andando", rb.velocity.magnitude > 0.01f);
		
		if (rb.velocity.magnitude < 0.1f) {
			if (rb.velocity.magnitude > 0.1f) {
				animaTriang.SetBool("andando", false);
			}
		}
		
		if (Input.anyKey) {
			animaTriang.SetBool("andando", true);
			// Compares the mouse to half the camera's pixel width: with an 800-pixel camera, x =
			// 500 moves right and x = 300 moves left.
			if (Input.mousePosition.x > Camera.main.pixelRect.width / 2) {           
				rb.velocity = new Vector3(forwardSpeed, 0 ,0);
				if (lookRight) {
					 Flip();
				} 
			} else {
				rb.velocity = new Vector3(-forwardSpeed, 0 ,0);
				animaTriang.SetBool("andando", true);
				if (!lookRight) {
					Flip();
				} 
			}
		}
	}

	/// <summary>
	/// Negates the x scale to mirror the sprite and toggles lookRight to match.
	/// </summary>
	public void Flip(){
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
		lookRight = !lookRight;
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "mudaCor"){
			cor = other.GetComponent<SpriteRenderer>().color;
			for (int i = 0; i < sr.Length; i++) {
				sr[i].color = cor;
				AudioSource.PlayClipAtPoint(mudaCor, transform.position);
			}
			// Destroys the trigger, so each pickup recolors only once.
			Destroy(other.gameObject);
		}
	}
}
