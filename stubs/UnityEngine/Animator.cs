// Stand-in for the Unity engine: animation parameters and current state; the host plays the animation events.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		private Dictionary<string, bool> bools = new Dictionary<string, bool>();
		private string state = "Idle";

		public void SetBool(string name, bool value)
		{
			this.bools[name] = value;
		}

		public bool GetBool(string name)
		{
			return this.bools.GetValueOrDefault(name);
		}

		/// <summary>
		/// The value is dropped in this stub, whereas Unity's Animator keeps the float parameter.
		/// </summary>
		public void SetFloat(string name, float value)
		{
		}

		public void Play(string stateName)
		{
			this.state = stateName;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo(this.state);
		}

		internal override Component Clone()
		{
			Animator clone = (Animator)base.Clone();
			clone.bools = new Dictionary<string, bool>(this.bools);
			return clone;
		}
	}
}
