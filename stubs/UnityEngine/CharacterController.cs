// Stand-in for the Unity engine: moves its transform; there are no colliders here.
namespace UnityEngine
{
	public class CharacterController : Component
	{
		public void Move(Vector3 motion)
		{
			this.transform.position += motion;
		}
	}
}
