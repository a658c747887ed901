/*
 * Keeps the top-level UI entities by name. It points each one's Canvas at the UICamera found under
 * the global object during awake.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ETModel
{
	[ObjectSystem]
	public class UIComponentAwakeSystem : AwakeSystem<UIComponent>
	{
		public override void Awake(UIComponent self)
		{
			self.Camera = Component.Global.transform.Find("UICamera").gameObject;
		}
	}
    /// <summary>
    /// UI管理
    /// </summary>
	public class UIComponent : Component
	{
		public Dictionary<string, UI> uis = new Dictionary<string, UI>();
		public GameObject Camera;

		public void Add(UI ui)
		{
			// Needs a Canvas on the UI's game object and Camera set by awake. If either is missing
			// this throws before the UI is registered, and a duplicate name throws on the next
			// line.
			ui.GameObject.GetComponent<Canvas>().worldCamera = this.Camera.GetComponent<UnityEngine.Camera>();
			this.uis.Add(ui.Name, ui);
            ui.Parent = this;
		}

		public void Remove(string name)
		{
			UI ui;
			if (!this.uis.TryGetValue(name, out ui))
			{
				return;
			}
			this.uis.Remove(name);
			ui.Dispose();
		}

		public UI Get(string name)
		{
			UI ui = null;
			this.uis.TryGetValue(name, out ui);
			return ui;
		}
	}
}
