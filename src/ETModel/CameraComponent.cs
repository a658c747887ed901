/*
 * Scales the main orthographic camera once on awake so the view fits screens whose aspect ratio
 * differs from a 1080 by 2340 portrait reference, and keeps that camera for later reads.
 */
using UnityEngine;
namespace ETModel
{
    [ObjectSystem]
    public class CameraComponentAwakeSystem : AwakeSystem<CameraComponent>
    {
        public override void Awake(CameraComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// 相机适配屏幕宽高比
    /// </summary>
    public class CameraComponent : Component
    {
        public Camera mainCamera;
		public Unit Unit;

        public Camera MainCamera
        {
            get { return mainCamera; }
        }

        public void Awake()
        {
            mainCamera = Camera.main;

			float normalSize = Camera.main.orthographicSize;
			float standardWidth = 1080f;
			float standardHeight = 2340f;

			float width = Screen.width;
			float height = Screen.height;
			float realRate = width / height;

			// This is the reference aspect divided by the real aspect. On a 1080x1920 screen it is
			// 0.4615 / 0.5625 ≈ 0.82, so the orthographic size shrinks to about 82% of its scene
			// value.
			float targetSize = (standardWidth / standardHeight) / realRate;

			Camera.main.orthographicSize = normalSize * targetSize;
		}
	}
}
