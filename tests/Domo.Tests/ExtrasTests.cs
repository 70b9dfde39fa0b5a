// Tests for the tutorials by LevelsLoaded, the news window, the ad banner calls and the scene bundle download.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class ExtrasTests
{
	[Fact]
	public void TheNinthLevelLoadShowsHowToPlayPausedUntilItIsClosed()
	{
		// With LevelsLoaded stored as 8, this load counts as the ninth. The How To Play screen
		// shows with the non-Japanese background and time stopped, and OK sets the speed to 1.3.
		LevelRun.Load(1, "LevelsLoaded", 8);
		Assert.Equal(9, PlayerPrefs.GetInt("LevelsLoaded"));
		Assert.True(GameObject.Find("HowToPlay").activeSelf);
		Assert.NotNull(GameObject.Find("TutorialBG"));
		Assert.Null(GameObject.Find("TutorialBGJP"));
		Assert.Equal(0f, Time.timeScale);
		Host.Click("HowToPlayOK");
		Assert.Null(GameObject.Find("HowToPlay"));
		Assert.Equal(1.3f, Time.timeScale);
		// A further load of the level must not show the screen again.
		Engine.LoadScene("Level_01");
		Host.Frames(1);
		Assert.Null(GameObject.Find("HowToPlay"));
		Game.NoErrors();
	}

	[Fact]
	public void TheBonusCostumeWindowTitlesTheCostumeItGives()
	{
		LevelRun.Load(1, "LevelsLoaded", 2);
		// GameObject.Find skips inactive objects, so the hidden window is looked up through the
		// scene list.
		var window = Engine.SceneObjects().First(g => g.name == "BonusCostumeWindow").GetComponent<BonusCostumeWindowScript>();
		Assert.False(window.gameObject.activeSelf);
		Assert.Equal("MagnetDomoTitle", window.CostumeTitle.spriteName);
		// Jump opens the window; one mouse press then gives the magnet costume and sets the
		// countdown to play its intro.
		Host.Click("Jump");
		Assert.True(window.gameObject.activeSelf);
		Input.MouseButton(0, true, Vector3.zero);
		Host.Frames(1);
		Assert.Equal("Magnet", GameObject.Find("Magnet(Clone)").tag);
		Assert.True(window.Countdown.PlayIntro);
		Game.NoErrors();
	}

	[Fact]
	public void TheBoostTutorialOfTheEighthLoadStepsOnWithAPickAndABuy()
	{
		// The expected texts go through the same localisation lookup, so the test holds whatever
		// the language table says.
		LevelRun.Load(1, "LevelsLoaded", 7, "DoubleGemBoosts", 1, "Gems", 500);
		var label = Game.Find<UILabel>("BoostTutorial");
		Assert.Equal(LORNETIALocalization.Get("!!DOMO_TUTORIAL_BOOST_1"), label.text);
		Host.Click("DoubleGemsBoost");
		Assert.Equal(LORNETIALocalization.Get("!!DOMO_TUTORIAL_BOOST_2"), label.text);
		Host.Click("BuyDoubleGems");
		Assert.Equal(LORNETIALocalization.Get("!!DOMO_TUTORIAL_BOOST_3"), label.text);
		Game.NoErrors();
	}

	[Fact]
	public void ShowNewsSlidesInTheFirstNewsRowAndOkSlidesItAway()
	{
		Game.Fresh();
		Game.Load("FirstSceneToLoad");
		Engine.LoadScene("Main Menu");
		Host.Frames(1);
		// After a second the window is at x 0, showing the first news row's title; after OK and
		// another second it sits at x 600.
		Host.Run("send NewsManager ShowNews");
		Host.Wait(1);
		Assert.Equal(Game.Find<TextDataScript>("TextData").NewsMessages[0].Title, Game.Find<UILabel>("NewsTitle").text);
		Assert.Equal(0f, GameObject.Find("NewsWindow").transform.localPosition.x);
		Host.Click("NewsOKButton");
		Host.Wait(1);
		Assert.Equal(600f, GameObject.Find("NewsWindow").transform.localPosition.x);
		Game.NoErrors();
	}

	/// <summary>The free build's bundle id: the one TSGame.IsFreeVersion compares, read from its source.</summary>
	static string FreeBundleId([CallerFilePath] string here = "")
	{
		// CallerFilePath gives this source file's path as compiled, so src/TSGame.cs is found two
		// folders up. A failed match gives an empty string.
		string game = File.ReadAllText(Path.Combine(Path.GetDirectoryName(here), "..", "..", "src", "TSGame.cs"));
		return Regex.Match(game, "GetBundleID\\(\\) == \"([^\"]+)\"").Groups[1].Value;
	}

	[Fact]
	public void OnlyTheFreeBuildShowsTheBannerAndTheStoreSwapsIt()
	{
		string id = StandIn.Settings.BundleId;
		try
		{
			// An empty bundle id is the paid build, and no AdBinding call may be logged during its
			// boot. The finally restores the id for later tests.
			StandIn.Settings.BundleId = "";
			VendorLog.Lines.Clear();
			Game.Fresh();
			Game.Load("FirstSceneToLoad");
			Assert.DoesNotContain(VendorLog.Lines, l => l.StartsWith("AdBinding"));
			StandIn.Settings.BundleId = FreeBundleId();
			Game.Fresh("GoToLevelSelect", 1);
			Game.Load("FirstSceneToLoad");
			Game.Load("Main Menu");
			Host.Click("ArrowNext");
			Host.Click("Padlock"); // too few diamonds: the store slides in
			Host.Wait(1);
			Host.Click("ExitButton");
			Host.Wait(0.5f);
			// Only lines containing Banner are compared, exactly and in order, so analytics and
			// other vendor lines do not affect the result.
			Assert.Equal(new[] { "AdBinding.createAdBanner False", "AdBinding.destroyAdBanner", "AdBinding.createAdBanner True",
				"LORNETIABurstly.HideBanner banner", "AdBinding.destroyAdBanner", "AdBinding.createAdBanner False" }, VendorLog.Lines.Where(l => l.Contains("Banner")));
			Game.NoErrors();
		}
		finally { StandIn.Settings.BundleId = id; }
	}

	[Fact]
	public async Task TheSceneBundleComesFromTheSettingsAddress()
	{
		var body = Encoding.ASCII.GetBytes("scene bundle");
		// Port 0 lets the system choose a free loopback port for this one-request HTTP server.
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		var gate = new ManualResetEventSlim();
		var server = Task.Run(() =>
		{
			using (var client = listener.AcceptTcpClient())
			{
				var s = client.GetStream();
				var request = new StringBuilder();
				var buf = new byte[1024];
				while (!request.ToString().Contains("\r\n\r\n")) request.Append(Encoding.ASCII.GetString(buf, 0, s.Read(buf, 0, buf.Length)));
				gate.Wait(5000);
				s.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
				s.Write(body);
				return request.ToString();
			}
		});
		bool? loaded = null;
		var game = Bundle("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/Domo_Scenes.assetbundle", ok => loaded = ok);
		Host.Frames(3);
		// After three frames with no reply, the callback must not have run and progress must still
		// read 0.
		Assert.Null(loaded);
		Assert.Equal(0f, game.GetDownloadProgress());
		gate.Set();
		// SpinUntil polls for up to five seconds for the body to arrive; one more frame lets the
		// callback report success.
		Assert.True(SpinWait.SpinUntil(() => game.GetDownloadProgress() == 1, 5000));
		Host.Frames(1);
		listener.Stop();
		Assert.StartsWith("GET /Domo_Scenes.assetbundle ", await server);
		Assert.True(loaded);
		Assert.Equal(body, TSGame.scene_assetbundle.bytes);
		Game.NoErrors();
	}

	[Fact]
	public void AFailedBundleDownloadShowsTheErrorMessage()
	{
		// Opening and then closing a listener yields a port that nothing listens on, so the bundle
		// request is refused.
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		bool? loaded = null;
		Bundle("http://127.0.0.1:" + port + "/Domo_Scenes.assetbundle", ok => loaded = ok);
		var logo = Game.Find<LogoSequenceScript>("Panel");
		logo.Timer = -1000; // the logo stays up (and the scene with it) until the refusal arrives
		var error = logo.error_go;
		// Waits up to 2000 frames, 5 ms apart, for the error panel; the success callback must stay
		// uncalled.
		for (int i = 0; i < 2000 && !error.activeSelf; i++) { Host.Frames(1); Thread.Sleep(5); }
		Assert.True(error.activeSelf);
		Assert.Null(loaded);
		Game.NoErrors();
	}

	/// <summary>Starts TSGame's scene bundle download from the boot scene, with the address set to url.</summary>
	static TSGame Bundle(string url, CompilerGenerated.SuccessCallback callback)
	{
		Game.Fresh();
		Game.Load("FirstSceneToLoad");
		string saved = StandIn.Settings.SceneBundleUrl;
		// The address is restored right after LoadSceneAssets returns, so these tests rely on that
		// call reading the setting before it returns.
		StandIn.Settings.SceneBundleUrl = url;
		try { TSGame.GetInstance().LoadSceneAssets(callback, true); }
		finally { StandIn.Settings.SceneBundleUrl = saved; }
		return TSGame.GetInstance();
	}
}
