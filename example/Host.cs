/*
 * Builds a game scene outside the editor and drives it frame by frame. Start removes the active
 * scene's root objects, resets the clock, lays the scene objects and asset bundles the game looks
 * up, then creates Init and sends it Start. Step advances Time by one fixed frame, sends Update to
 * Init, and afterwards plays animation events on every enabled Animator. The attackTimes and dead
 * fields carry per-Animator state across frames, so AttackEvent repeats every AttackTime seconds
 * and DeathEvent is sent once. Quit sends OnApplicationQuit to the Init object that Start created,
 * so it needs Start first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ETModel;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Example
{
	/// <summary>
	/// Does the engine's part for the game: lays blank placeholders for the scene and the bundles,
	/// starts Init as Unity would, and runs frames, playing the animation events as the Animator
	/// would.
	/// </summary>
	public class Host
	{
		/// <summary>
		/// One frame is a thirtieth of a second (about 0.0333 s), and Step advances Time by exactly
		/// this much on each frame.
		/// </summary>
		public const float FrameTime = 1f / 30;

		/// <summary>
		/// An attack clip's length: AttackEvent fires once a clip while the Attack flag is set.
		/// </summary>
		public const float AttackTime = 1f;

		/// <summary>
		/// Seconds each attacking Animator has spent in its current clip. The entry goes back to
		/// zero when AttackEvent fires and is removed when the Attack flag clears.
		/// </summary>
		private readonly Dictionary<Animator, float> attackTimes = new Dictionary<Animator, float>();

		/// <summary>
		/// Animators that have already received DeathEvent, so a dead unit gets it once however
		/// many frames it stays dead.
		/// </summary>
		private readonly HashSet<Animator> dead = new HashSet<Animator>();

		public GameObject Init { get; private set; }

		public static Host Start()
		{
			foreach (GameObject gameObject in SceneManager.GetActiveScene().GetRootGameObjects())
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			// The clock starts at zero with one frame's delta, so code run during Init's Start
			// sees a consistent frame time.
			Time.time = 0;
			Time.deltaTime = FrameTime;

			Host host = new Host();
			// The scene and bundles must exist before Init starts, because Init's Start loads the
			// Unit and Effect bundles straight away.
			host.LayScene();
			host.LayBundles();
			host.Init = new GameObject("Init");
			host.Init.AddComponent<Init>();
			// SendMessage reaches Init's private Start method by name.
			host.Init.SendMessage("Start");
			return host;
		}

		private void LayScene()
		{
			GameObject global = new GameObject("Global");
			GameObject uiCamera = new GameObject("UICamera");
			uiCamera.AddComponent<Camera>();
			uiCamera.transform.SetParent(global.transform);
			new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
			foreach (string tag in new[] { "BackAudio", "ButtonsAudio", "AttackAudio" })
			{
				new GameObject(tag) { tag = tag }.AddComponent<AudioSource>();
			}
		}

		private void LayBundles()
		{
			List<string> units = new List<string>();
			// Each non-blank line holds one JSON object, and only each unit's Name is kept, to key
			// the Unit bundle.
			foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Config", "UnitConfig.txt")))
			{
				if (line.Trim() != "")
				{
					units.Add(JsonHelper.FromJson<UnitConfig>(line).Name);
				}
			}
			// Each unit prefab gets a CharacterController, an Animator and an AudioSource, so
			// instantiated units carry an Animator for PlayAnimationEvents to drive.
			LayBundle("Unit", units, name => Prefab(name, typeof(CharacterController), typeof(Animator), typeof(AudioSource)));
			LayBundle("Effect", Enum.GetNames(typeof(Effects)), name => Prefab(name));

			List<string> clips = new List<string>();
			foreach (Type type in new[] { typeof(BackMusic), typeof(ButtonsAudio), typeof(AttackAudio), typeof(LoseAudio), typeof(DeathAudio), typeof(RunAudio) })
			{
				clips.AddRange(Enum.GetNames(type));
			}
			// Every audio enum name becomes a one-sample, mono, 44100 Hz clip in the AudioSources
			// bundle.
			LayBundle("AudioSources", clips, name => AudioClip.Create(name, 1, 1, 44100, false));
		}

		private static GameObject Prefab(string name, params Type[] components)
		{
			GameObject prefab = new GameObject(name);
			foreach (Type type in components)
			{
				// The component types arrive as Type values, so the generic AddComponent is built
				// and invoked through reflection with no arguments.
				typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(prefab, null);
			}
			return prefab;
		}

		/// <summary>
		/// A bundle "name.unity3d" holding one GameObject "name" whose ReferenceCollector names one
		/// blank asset per key.
		/// </summary>
		private static void LayBundle(string name, IEnumerable<string> keys, Func<string, UnityEngine.Object> create)
		{
			GameObject root = new GameObject(name);
			ReferenceCollector referenceCollector = root.AddComponent<ReferenceCollector>();
			foreach (string key in keys)
			{
				UnityEngine.Object asset = create(key);
				(asset as GameObject)?.transform.SetParent(root.transform);
				referenceCollector.data.Add(new ReferenceCollectorData { key = key, gameObject = asset });
			}
			// Registered under the file name that ResourcesComponent.LoadBundle and GetAsset use.
			// For example, "Unit" becomes "Unit.unity3d".
			AssetBundle.Register(name + ".unity3d", root);
		}

		public void Step(int frames = 1)
		{
			for (int i = 0; i < frames; ++i)
			{
				Time.deltaTime = FrameTime;
				Time.time += FrameTime;
				// Init's Update runs EventSystem.Update, so component updates for this frame
				// happen before its animation flags are read.
				this.Init.SendMessage("Update");
				this.PlayAnimationEvents();
			}
		}

		public void StepSeconds(float seconds)
		{
			// Rounds up, so the run lasts at least the given time. For example, 0.05 s divided by
			// 0.0333 is 1.5, which runs 2 frames.
			this.Step((int)Math.Ceiling(seconds / FrameTime));
		}

		private void PlayAnimationEvents()
		{
			// The Animators are searched afresh on each frame, so units created or destroyed
			// mid-run are picked up.
			foreach (Animator animator in UnityEngine.Object.FindObjectsOfType<Animator>())
			{
				if (!animator.enabled)
				{
					continue;
				}
				// Death takes precedence over Attack: a dying unit gets DeathEvent once and is
				// then skipped while Death stays set, with no further attack events.
				if (animator.GetBool("Death"))
				{
					if (this.dead.Add(animator))
					{
						animator.gameObject.SendMessage("DeathEvent");
					}
					continue;
				}
				if (!animator.GetBool("Attack"))
				{
					// Dropping the entry restarts the timing, so the next attack waits a full
					// AttackTime before its first AttackEvent.
					this.attackTimes.Remove(animator);
					animator.Play("Idle");
					continue;
				}
				animator.Play("Attack");
				float time;
				// A missing entry leaves time at 0, so a new attacker starts counting from zero.
				this.attackTimes.TryGetValue(animator, out time);
				time += FrameTime;
				// With AttackTime at 1 and frames of 1/30 s, AttackEvent fires after about 30
				// consecutive attacking frames, and then the count restarts.
				if (time >= AttackTime)
				{
					time = 0;
					animator.gameObject.SendMessage("AttackEvent");
				}
				this.attackTimes[animator] = time;
			}
		}

		public void Quit()
		{
			// Init handles this message by closing Game.
			this.Init.SendMessage("OnApplicationQuit");
		}
	}
}
