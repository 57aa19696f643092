using UnityEngine;

public class FollowTarget : MonoBehaviour
{
	public Transform target; //target you want to follow
	public Vector3 offset = new Vector3(0, 7.5f, 0); // camera position through offset. You can easily change look on your game.
	
	/// <summary>
	/// LateUpdate runs after Update, so the target has already moved this frame.
	/// </summary>
	void LateUpdate()
	{
		transform.position = target.position + offset; //The position you want your camera to follow"
	}
}
