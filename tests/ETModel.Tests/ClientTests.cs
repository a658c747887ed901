/*
 * Checks client-side parts of the game model inside a started game: the camera's size against the
 * screen's shape, the UI tree, awaited scene changes, numeric watchers found by attribute, button
 * click events, layer name lookups and web downloads. Asynchronous work is driven by stepping the
 * host's frames, so an awaited ETTask only finishes after a Host.Step. Static state that the tests
 * change, such as the screen height and the probe's run list, is put back or cleared so other
 * tests see it as before.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace ETModel.Tests
{
	public class ClientTests : GameTest
	{
		/// <summary>
		/// Registered for Hp by its attribute once the test's assembly is added to the event
		/// system; every call is recorded as id:value.
		/// </summary>
		[NumericWatcher(NumericType.Hp)]
		public class HpProbe : INumericWatcher
		{
			public static readonly List<string> Runs = new List<string>();

			public void Run(long id, int value)
			{
				Runs.Add(id + ":" + value);
			}
		}

		[Fact]
		public void CameraSizeFitsTheScreensAspect()
		{
			// With the default 1080 by 1920 screen the size is 5 × 1920 / 2340, about 4.103; with
			// the height raised to 2340 and the game restarted it is exactly 5.
			Assert.Equal(5f * 1920 / 2340, Camera.main.orthographicSize, 3);
			Screen.height = 2340;
			try
			{
				this.Restart();
				Assert.Equal(5f, Camera.main.orthographicSize, 3);
			}
			finally
			{
				Screen.height = 1920;
			}
		}

		[Fact]
		public void UITreeAddsGetsWrapsChildrenAndRemoves()
		{
			UIComponent uiComponent = Game.Scene.GetComponent<UIComponent>();
			GameObject gameObject = new GameObject("UILobby");
			gameObject.AddComponent<Canvas>();
			new GameObject("Start").transform.SetParent(gameObject.transform);
			UI ui = ComponentFactory.Create<UI, string, GameObject>("UILobby", gameObject);
			// Adding the UI puts its canvas on the UI camera found under the global object and
			// moves it to the UI layer.
			uiComponent.Add(ui);
			Assert.Same(ui, uiComponent.Get("UILobby"));
			Assert.Same(Component.Global.transform.Find("UICamera").gameObject.GetComponent<Camera>(), gameObject.GetComponent<Canvas>().worldCamera);
			Assert.Equal(LayerNames.GetLayerInt(LayerNames.UI), gameObject.layer);

			UI start = ui.Get("Start");
			// A child is wrapped once and the same UI is returned on the next Get; an unknown name
			// gives null at both levels.
			Assert.Same(start, ui.Get("Start"));
			Assert.Null(ui.Get("Missing"));
			Assert.Null(uiComponent.Get("Missing"));

			// Removing the UI disposes its wrapped children and destroys its game object, so the
			// object is no longer found by name.
			uiComponent.Remove("UILobby");
			Assert.True(start.IsDisposed);
			Assert.Null(uiComponent.Get("UILobby"));
			Assert.Null(GameObject.Find("UILobby"));
		}

		[Fact]
		public void SceneChangeIsAwaitedUntilLoaded()
		{
			bool loaded = false;
			int process = 0;

			async ETTask Change()
			{
				using (SceneChangeComponent sceneChange = Game.Scene.AddComponent<SceneChangeComponent>())
				{
					await sceneChange.ChangeSceneAsync("Map");
					process = sceneChange.Process;
				}
				loaded = true;
			}

			_ = Change();
			Assert.False(loaded);
			// The change does not finish on the call itself; one frame step completes the load,
			// sets Process to 100 and lets the using block remove the component again.
			this.Host.Step();
			Assert.True(loaded);
			Assert.Equal(100, process);
			Assert.Equal("Map", SceneManager.GetActiveScene().name);
			Assert.Null(Game.Scene.GetComponent<SceneChangeComponent>());
		}

		[Fact]
		public void NumericWatchersAreFoundByAttributeAndRunForTheirType()
		{
			HpProbe.Runs.Clear();
			Game.EventSystem.Add(typeof(HpProbe).Assembly);
			Game.EventSystem.Load();
			NumericWatcherComponent watchers = Game.Scene.GetComponent<NumericWatcherComponent>();
			watchers.Run(NumericType.Hp, 7, 50);
			// An id with no watcher registered runs nothing, so only the Hp call is recorded.
			watchers.Run((NumericType)99, 7, 60);
			Assert.Equal(new[] { "7:50" }, HpProbe.Runs);
		}

		[Fact]
		public void ButtonClickRunsTheAddedAction()
		{
			Button.ButtonClickedEvent onClick = new Button.ButtonClickedEvent();
			int clicks = 0;
			onClick.Add(() => clicks++);
			onClick.Invoke();
			Assert.Equal(1, clicks);
		}

		[Fact]
		public void LayerNamesMapToUnitysLayers()
		{
			Assert.Equal(5, LayerNames.GetLayerInt(LayerNames.UI));
			// -1 is the not-found result of NameToLayer, while layer 0 maps back to the default
			// name.
			Assert.Equal(-1, LayerNames.GetLayerInt(LayerNames.UNIT));
			Assert.Equal(LayerNames.DEFAULT, LayerNames.GetLayerStr(0));
		}

		[Fact]
		public void WebRequestIsCompletedByTheFrameTickOrFailsWithItsError()
		{
			// Binding to port 0 lets the system pick a free port, which is read and then released
			// for the HTTP listener to take.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
			free.Stop();
			using HttpListener listener = new HttpListener();
			listener.Prefixes.Add(url);
			listener.Start();
			Task.Run(() =>
			{
				// Serves exactly two requests: the root path gets 200 and any other path gets 404,
				// both with the body hello.
				for (int i = 0; i < 2; ++i)
				{
					HttpListenerContext context = listener.GetContext();
					context.Response.StatusCode = context.Request.Url.AbsolutePath == "/" ? 200 : 404;
					context.Response.OutputStream.Write(Encoding.UTF8.GetBytes("hello"));
					context.Response.Close();
				}
			});

			UnityWebRequestAsync request = Game.Scene.AddComponent<UnityWebRequestAsync>();
			string text = null;
			string error = null;

			async ETTask Download()
			{
				await request.DownloadAsync(url);
				text = request.Request.downloadHandler.text;
				try
				{
					// The missing path answers 404, so this download throws, and its message,
					// which carries the status, is kept as the error.
					await request.DownloadAsync(url + "missing");
				}
				catch (System.Exception e)
				{
					error = e.Message;
				}
			}

			_ = Download();
			// Downloads finish on a background thread but are only noticed on a frame tick, so the
			// loop steps every 10 ms for at most 500 rounds, about five seconds, until the second
			// download has failed.
			for (int i = 0; i < 500 && error == null; ++i)
			{
				Thread.Sleep(10);
				this.Host.Step();
			}
			Assert.Equal("hello", text);
			Assert.Contains("404", error);
		}
	}
}
