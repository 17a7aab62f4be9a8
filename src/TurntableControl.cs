/*
 * Moves its object each fixed step using up to three flag-chosen behaviours: spinning about z,
 * stepping toward PlayerT, and bouncing along x and/or y between the two values of MoveRange.
 * Chasing uses world position, and bouncing uses localPosition. Both axes share MoveRange and
 * SpeedD.
 */
using UnityEngine;

[System.Serializable] [ExecuteInEditMode]
public class TurntableControl : MonoBehaviour
{
	public bool Rotator = true;
	public float RotationSpeed;

	public bool GoPlayerT = true;
	public GameObject PlayerT;
	public float SpeedT;

	public bool Bask_Forvard;
	public Vector2 MoveRange;
	public float SpeedD;
	/// <summary>
	/// directionX and directionY hold 1 while the coordinate is decreasing and -1 while it is
	/// increasing.
	/// </summary>
	private int directionX =1;
	private int directionY =1;

	public bool OscillateX;
	public bool OscillateY;

	public virtual void FixedUpdate() 
	{
		if (Rotator) this.gameObject.transform.Rotate(0, 0 , RotationSpeed);

		// PlayerT must be assigned while GoPlayerT is on, which is its default.
		if (GoPlayerT) 
		{
			// The four quadrant tests run in sequence on the updated position, so an overshoot can
			// trigger a second move in the same call. With target (0,0) and SpeedT 1, from (0.5,5)
			// the first test moves to (-0.5,4), then the fourth moves to (0.5,3). A coordinate
			// equal to the target's on either axis matches no test, so the object stops there.
			if (this.gameObject.transform.position.x > PlayerT.transform.position.x && this.gameObject.transform.position.y > PlayerT.transform.position.y)
			{
				Vector3 trans = this.gameObject.transform.position; trans.x = 
					this.gameObject.transform.position.x - SpeedT; this.gameObject.transform.position = trans;

				Vector3 trans1 = this.gameObject.transform.position; trans1.y = 
					this.gameObject.transform.position.y - SpeedT; this.gameObject.transform.position = trans1;
			}
			if (this.gameObject.transform.position.x > PlayerT.transform.position.x && this.gameObject.transform.position.y < PlayerT.transform.position.y)
			{
				Vector3 trans = this.gameObject.transform.position; trans.x = 
					this.gameObject.transform.position.x - SpeedT; this.gameObject.transform.position = trans;

				Vector3 trans1 = this.gameObject.transform.position; trans1.y = 
					this.gameObject.transform.position.y + SpeedT; this.gameObject.transform.position = trans1;
			}
			if (this.gameObject.transform.position.x < PlayerT.transform.position.x && this.gameObject.transform.position.y < PlayerT.transform.position.y)
			{
				Vector3 trans = this.gameObject.transform.position; trans.x = 
					this.gameObject.transform.position.x + SpeedT; this.gameObject.transform.position = trans;

				Vector3 trans1 = this.gameObject.transform.position; trans1.y = 
					this.gameObject.transform.position.y + SpeedT; this.gameObject.transform.position = trans1;
			}
			if (this.gameObject.transform.position.x < PlayerT.transform.position.x && this.gameObject.transform.position.y > PlayerT.transform.position.y)
			{
				Vector3 trans = this.gameObject.transform.position; trans.x = 
					this.gameObject.transform.position.x + SpeedT; this.gameObject.transform.position = trans;

				Vector3 trans1 = this.gameObject.transform.position; trans1.y = 
					this.gameObject.transform.position.y - SpeedT; this.gameObject.transform.position = trans1;
			}
		}

		if (Bask_Forvard) 
		{
			if (OscillateX) 
			{
				// MoveRange.y is the lower bound and MoveRange.x the upper. With range (2,-2),
				// SpeedD 0.5 and x 0, x falls to -2. There the flag flips, and the next check in
				// the same call moves x to -1.5; then x rises until it reaches 2.
				if (directionX == 1)
					if (this.gameObject.transform.localPosition.x > MoveRange.y) 
					{
						Vector3 transD = this.gameObject.transform.localPosition; transD.x = 
							this.gameObject.transform.localPosition.x - SpeedD; this.gameObject.transform.localPosition = transD;
					}
					else directionX = -1;
				if (directionX == -1)
					if (this.gameObject.transform.localPosition.x < MoveRange.x)
					{
						Vector3 transD = this.gameObject.transform.localPosition; transD.x = 
							this.gameObject.transform.localPosition.x + SpeedD; this.gameObject.transform.localPosition = transD;
					}
					else directionX = 1;
			}
			if (OscillateY) 
			{
				if (directionY == 1)
					if (this.gameObject.transform.localPosition.y > MoveRange.y) 
					{
						Vector3 transD = this.gameObject.transform.localPosition; transD.y = 
							this.gameObject.transform.localPosition.y - SpeedD; this.gameObject.transform.localPosition = transD;
					}
					else directionY = -1;
				if (directionY == -1)
					if (this.gameObject.transform.localPosition.y < MoveRange.x)
					{
						Vector3 transD = this.gameObject.transform.localPosition; transD.y = 
							this.gameObject.transform.localPosition.y + SpeedD; this.gameObject.transform.localPosition = transD;
					}
					else directionY = 1;
			}
		}
    }
}
