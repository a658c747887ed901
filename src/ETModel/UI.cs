/*
 * Wraps a UI game object in an entity tree keyed by child name. Awake tags the object with a
 * ComponentView pointing back to this entity and moves it to the UI layer. Get returns a cached
 * child, or on first request looks up a transform child by name, wraps it and caches it. Dispose
 * cascades to all cached children and then destroys the game object.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ETModel
{
	[ObjectSystem]
	public class UiAwakeSystem : AwakeSystem<UI, string, GameObject>
	{
		public override void Awake(UI self, string name, GameObject gameObject)
		{
            self.Awake(name, gameObject);
		}
	}

	[HideInHierarchy]
	public sealed class UI: Entity
	{
		public Dictionary<string, UI> children = new Dictionary<string, UI>();
		public string Name { get; private set; }  //ui名
        public void Awake(string name, GameObject gameObject)
		{
			this.children.Clear();
            gameObject.AddComponent<ComponentView>().Component = this;
            gameObject.layer = LayerMask.NameToLayer(LayerNames.UI);
            this.Name = name;
			this.GameObject = gameObject;
		}

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            // Base disposal runs first, then the children are disposed and the game object
            // destroyed.
            base.Dispose();

            foreach (UI ui in this.children.Values)
            {
                ui.Dispose();
            }
            // Destroying the root also destroys all child game objects, including ones never
            // wrapped by Get.
            Object.Destroy(this.GameObject);
			this.children.Clear();
		}

		public void SetAsFirstSibling()
		{
			GameObject.transform.SetAsFirstSibling();
		}

		public void Add(UI ui)
		{
			// Dictionary.Add throws on a duplicate name, so each child name can be registered only
			// once.
			children.Add(ui.Name, ui);
			ui.Parent = this;
		}

		public void Remove(string name)
		{
			UI ui;
			if (!this.children.TryGetValue(name, out ui))
			{
				return;
			}
			// The child is taken out of the map before it is disposed, so this UI's own Dispose
			// cascade will not reach it again.
			this.children.Remove(name);
			ui.Dispose();
		}

		public UI Get(string name)
		{
			UI child;
			if (children.TryGetValue(name, out child))
			{
				return child;
			}
			// transform.Find matches a direct child by name, or a path such as "Panel/Button". The
			// ?. yields null when nothing matches.
			GameObject childGameObject = this.GameObject.transform.Find(name)?.gameObject;
			if (childGameObject == null)
			{
				return null;
			}
			// Creating the wrapper runs Awake, which attaches a new ComponentView to the found
			// object and moves it to the UI layer.
			child = ComponentFactory.Create<UI, string, GameObject>(name, childGameObject);
			this.Add(child);

			return child;
		}
	}
}
