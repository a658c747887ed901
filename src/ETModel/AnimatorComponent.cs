/*
 * Wires an animator component into the framework's awake and per-frame update systems, each of
 * which just forwards to the component's own method. Awake does nothing, and Update only reads the
 * parent unit's game object.
 */
using UnityEngine;
namespace ETModel
{
    [ObjectSystem]
    public class AnimatorComponentAwakeSystem : AwakeSystem<AnimatorComponent>
    {
        public override void Awake(AnimatorComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class AnimatorComponentUpdateSystem : UpdateSystem<AnimatorComponent>
    {
        public override void Update(AnimatorComponent self)
        {
            self.Update();
        }
    }


    public class AnimatorComponent: Component
    {
        public void Awake()
        {

        }
	    public void Update()
	    {
            var unitGameobject = GetParent<Unit>().GameObject;
		}
    }
}
