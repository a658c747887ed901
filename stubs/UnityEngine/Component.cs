// Stand-in for the Unity engine: a part attached to a GameObject.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => this.gameObject.transform;

		public override string name
		{
			get => this.gameObject.name;
			set => this.gameObject.name = value;
		}

		internal virtual Component Clone()
		{
			return (Component)this.MemberwiseClone();
		}
	}
}
