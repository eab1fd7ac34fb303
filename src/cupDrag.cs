/*
 * Lets the player drag this object by touch and drop it on cup. A touch that begins on this object
 * shows cup, and the object then follows the finger. On release, overlapping bounds trigger the
 * drink and cry animations and hide this object; otherwise cup is hidden again.
 */
using UnityEngine;

public class cupDrag : MonoBehaviour {

	private Vector2 offset;
    private bool detected;
    private Vector3 initialPosition;
    public GameObject cup;
    private Animator cupAnim;
	public GameObject lips;
	private Animator lipsAnim;
	private Collider2D myCollider;
	void Awake () {

	}

	void Start () {
		initialPosition = transform.position;
        cupAnim = cup.GetComponent<Animator>();
		lipsAnim = lips.GetComponent<Animator> ();
		myCollider = GetComponent<Collider2D> ();
	}

	void Update () {
		// The collider is switched on once AppController.chocolate reaches 3, and this script
		// never disables it again.
		if (AppController.chocolate == 3) {
			myCollider.enabled = true;
		}
        if (Utility.isTouched())
        {
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
            {
                if (collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()))
                {
					Utility.SoundPollInitCall();
					cup.SetActive (true);
                    // Keeping the grab offset stops the object from jumping to centre under the
                    // finger. For example, grabbing 1 unit left of centre keeps it 1 unit left
                    // while it moves.
                    offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                    detected = true;
                }
            }
            if (detected)
            {
                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, 0);
            }
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended || Utility.getTouched_Phase2D(0) == TouchPhase.Canceled)
            {
                detected = false;
                if (cup.collider2D.bounds.Intersects(collider2D.bounds))
                {
                    this.cupAnim.SetTrigger("drink");
					lipsAnim.SetTrigger("cry");
					this.gameObject.SetActive(false);
                }
                else { cup.SetActive(false); detected = false; }
                // Every release sends the object back to the position captured in Start, whether
                // or not it was dropped on cup.
                this.transform.position = initialPosition;
            }
        }
	}
}
