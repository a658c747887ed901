/*
 * Tests the framework as the example's host runs it: scene setup and teardown, component lifecycle
 * systems, and ETTask behaviour on the engine clock. Probe and its two object systems record the
 * parent seen during Awake and count Update calls. The second test adds this assembly to the event
 * system before it creates a Probe, so those systems take part. Each test begins from the fresh
 * host that GameTest's constructor starts.
 */
using System;
using Xunit;

namespace ETModel.Tests
{
	public class FrameworkTests : GameTest
	{
		public class Probe : Component
		{
			/// <summary>
			/// Set inside Awake, so the test can check that Parent is already assigned when Awake
			/// runs.
			/// </summary>
			public Component ParentAtAwake;

			/// <summary>
			/// Compared with the number of frames stepped, to show one Update per frame.
			/// </summary>
			public int Updates;
		}

		[ObjectSystem]
		public class ProbeAwakeSystem : AwakeSystem<Probe>
		{
			public override void Awake(Probe self)
			{
				self.ParentAtAwake = self.Parent;
			}
		}

		[ObjectSystem]
		public class ProbeUpdateSystem : UpdateSystem<Probe>
		{
			public override void Update(Probe self)
			{
				self.Updates++;
			}
		}

		[Fact]
		public void StartAddsTheSceneComponentsAndCloseDisposesThem()
		{
			Scene scene = Game.Scene;
			Assert.NotNull(scene.GetComponent<GlobalConfigComponent>());
			Assert.NotNull(scene.GetComponent<ResourcesComponent>());
			Assert.NotNull(scene.GetComponent<ConfigComponent>());
			Assert.NotNull(scene.GetComponent<UnitComponent>());
			Assert.NotNull(scene.GetComponent<GameProgressComponent>());
			Assert.NotNull(scene.GetComponent<UIComponent>());
			Assert.NotNull(scene.GetComponent<CameraComponent>());
			Assert.NotNull(scene.GetComponent<AudiosComponent>());
			Assert.NotNull(scene.GetComponent<NumericWatcherComponent>());
			Assert.NotNull(scene.GetComponent<AdMobComponent>());
			TimerComponent timer = scene.GetComponent<TimerComponent>();
			// The static instance must be the scene's own timer, because the async test awaits
			// TimerComponent.Instance.
			Assert.Same(TimerComponent.Instance, timer);

			// After Quit, the scene and its timer are disposed and Game.Scene refers to a
			// different object.
			this.Host.Quit();
			Assert.True(scene.IsDisposed);
			Assert.True(timer.IsDisposed);
			Assert.NotSame(scene, Game.Scene);
		}

		[Fact]
		public void ComponentKnowsItsParentInAwakeAndUpdatesOnceAFrameUntilRemoved()
		{
			Game.EventSystem.Add(typeof(Probe).Assembly);
			Probe probe = Game.Scene.AddComponent<Probe>();
			Assert.Same(Game.Scene, probe.ParentAtAwake);
			// A second component of the same type on the same parent must throw.
			Assert.Throws<Exception>(() => Game.Scene.AddComponent<Probe>());

			this.Host.Step(2);
			Assert.Equal(2, probe.Updates);
			// After removal, a further step leaves the count at 2, so a removed component gets no
			// more updates.
			Game.Scene.RemoveComponent<Probe>();
			this.Host.Step();
			Assert.Equal(2, probe.Updates);
			Assert.True(probe.IsDisposed);
		}

		[Fact]
		public void AsyncMethodsResumeOnTheEngineClockAndHandOnResultsAndErrors()
		{
			bool resumed = false;
			int result = 0;
			string error = null;

			async ETTask Wait()
			{
				await TimerComponent.Instance.WaitAsync(2000);
				resumed = true;
			}

			async ETTask<int> Twice(int value)
			{
				await TimerComponent.Instance.WaitAsync(100);
				return value * 2;
			}

			async ETTask Fail()
			{
				await TimerComponent.Instance.WaitAsync(100);
				throw new InvalidOperationException("boom");
			}

			async ETTask Use()
			{
				result = await Twice(21);
				try
				{
					await Fail();
				}
				catch (InvalidOperationException e)
				{
					error = e.Message;
				}
			}

			// The discards start both tasks without awaiting them, and they advance only as the
			// host steps time. After 1.9 s, Use's two 100 ms waits have finished, giving 21 * 2 =
			// 42 and the caught "boom". Wait's 2000 ms has not yet passed; the extra 0.2 s takes
			// the total to 2.1 s.
			_ = Wait();
			_ = Use();
			this.Host.StepSeconds(1.9f);
			Assert.False(resumed);
			Assert.Equal(42, result);
			Assert.Equal("boom", error);
			this.Host.StepSeconds(0.2f);
			Assert.True(resumed);
		}

		[Fact]
		public void TasksCompleteSynchronouslyOrThrowWhenCancelledOrFaulted()
		{
#pragma warning disable CS1998
			// CS1998 is off because these bodies never await, so each one completes or throws
			// before it returns.
			async ETTask<int> Now()
			{
				return 5;
			}

			async ETTask Cancelled()
			{
				throw new OperationCanceledException();
			}

			async ETTask Faulted()
			{
				throw new ArgumentException();
			}
#pragma warning restore CS1998

			ETTask<int> now = Now();
			Assert.True(now.IsCompleted);
			Assert.Equal(5, now.GetResult());
			// GetResult rethrows the exception of the type raised inside the method, whether
			// cancellation or fault.
			Assert.Throws<OperationCanceledException>(() => Cancelled().GetResult());
			Assert.Throws<ArgumentException>(() => Faulted().GetResult());

			ETTaskCompletionSource<int> tcs = new ETTaskCompletionSource<int>();
			Assert.False(tcs.Task.IsCompleted);
			// Only the first completion wins: after cancelling, TrySetResult returns false and the
			// task stays cancelled.
			Assert.True(tcs.TrySetCanceled(new OperationCanceledException()));
			Assert.False(tcs.TrySetResult(1));
			Assert.Throws<OperationCanceledException>(() => tcs.Task.GetResult());
		}
	}
}
