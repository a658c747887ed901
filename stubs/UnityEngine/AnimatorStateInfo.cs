// Stand-in for the Unity engine: an Animator's current state.
namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		private readonly string stateName;

		internal AnimatorStateInfo(string stateName)
		{
			this.stateName = stateName;
		}

		public bool IsName(string name)
		{
			return this.stateName == name;
		}
	}
}
