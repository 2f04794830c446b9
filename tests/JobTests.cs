/*
 * Checks each script through the stub engine, reading results after frames, menu calls, clicks and
 * scene loads. The constructor runs before every test: LoadScene destroys all objects that are not
 * kept and DeleteAll empties the in-memory PlayerPrefs. Engine time is never reset, so the tests
 * rely only on delays relative to their own frames. Objects a test keeps across loads survive into
 * later tests.
 */
using System;
using System.IO;
using EVP;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// The scene, PlayerPrefs and Money's instance are shared: the tests of this one class run one at a time.
public class JobTests
{
	/// <summary>
	/// The PlayerPrefs key of the stored balance, as the file check in the wallet test shows.
	/// </summary>
	private static readonly string key = d.gxz.hyvk();

	public JobTests()
	{
		SceneManager.LoadScene("test");
		PlayerPrefs.DeleteAll();
	}

	private static GameObject Child(GameObject parent, bool active = true)
	{
		GameObject child = new GameObject();
		child.transform.parent = parent.transform;
		child.SetActive(active);
		return child;
	}

	[Fact]
	public void NitroFollowsTheButton()
	{
		VehicleController vehicle = new GameObject().AddComponent<VehicleController>();
		GameObject nitro = Child(vehicle.gameObject);
		nitro.AddComponent<Nitro>();
		GameObject flame = Child(nitro, false);
		// This frame only starts the behaviours; the press comes between frames so the next frame
		// sees it.
		Engine.Frame(0.1f);
		CrossPlatformInputManager.SetButtonDown(d.gxz.hyvm());
		Engine.Frame(0.1f);
		Assert.Equal((5f, true), (vehicle.nitro, flame.activeSelf));
		CrossPlatformInputManager.SetButtonUp(d.gxz.hyvm());
		Engine.Frame(0.1f);
		Assert.Equal((1f, false), (vehicle.nitro, flame.activeSelf));
	}

	[Fact]
	public void CombineJoinsActiveChildMeshesAtWorldPositions()
	{
		CombineMesh combine = new GameObject().AddComponent<CombineMesh>();
		// The third part is inactive, so it is left out. Part 0 at x 0 keeps (0,1,2),(0,0,0); part
		// 1 at x 1 gives (1,1,2),(1,0,0), and its indices 1,0,1 shift by 2 to 3,2,3.
		GameObject[] parts = { Child(combine.gameObject), Child(combine.gameObject), Child(combine.gameObject, false) };
		for (int i = 0; i < 3; i++)
		{
			parts[i].transform.position = new Vector3(i, 0, 0);
			parts[i].AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { new Vector3(0, 1, 2), new Vector3() }, triangles = new[] { 1, 0, 1 } };
		}
		Engine.Menu(combine, "Combine");
		Mesh mesh = combine.GetComponent<MeshFilter>().mesh;
		Assert.Equal(new[] { new Vector3(0, 1, 2), new Vector3(), new Vector3(1, 1, 2), new Vector3(1, 0, 0) }, mesh.vertices);
		Assert.Equal(new[] { 1, 0, 1, 3, 2, 3 }, mesh.triangles);
		Assert.False(parts[0].activeSelf || parts[1].activeSelf);
		Assert.NotNull(combine.GetComponent<MeshRenderer>());
	}

	[Fact]
	public void AutoDisableCountsFromEachEnableAndStopsWhenDisabled()
	{
		GameObject timed = new GameObject();
		timed.AddComponent<AutoDisable>().delay = 1;
		// OnEnable at 0.5 s sets the deadline to 1.5 s: active at 1.0, gone at 1.5. Re-enabled at
		// 1.5, then disabled at 2.0, which drops that wait; enabled again at 2.0, it must survive
		// 2.75 and go at 3.0.
		Engine.Frame(0.5f);
		Engine.Frame(0.5f);
		Assert.True(timed.activeSelf);
		Engine.Frame(0.5f);
		Assert.False(timed.activeSelf);
		timed.SetActive(true);
		Engine.Frame(0.5f);
		timed.SetActive(false);
		timed.SetActive(true);
		Engine.Frame(0.75f);
		Assert.True(timed.activeSelf);
		Engine.Frame(0.25f);
		Assert.False(timed.activeSelf);
	}

	[Fact]
	public void PersistentWalletLoadsShowsSavesAndRejectsASecond()
	{
		PlayerPrefs.SetInt(key, 100);
		Text label = new GameObject().AddComponent<Text>();
		label.gameObject.AddComponent<Money>().persistent = true;
		Engine.Frame(0.1f);
		Assert.Equal(d.gxz.hyuz() + 100, label.text);
		// A persistent wallet is expected to write the file at once: 100 + 5 - 20 = 85.
		Money.AddMoney(5);
		Money.RemoveMoney(20);
		Assert.Equal(key + "\t85", File.ReadAllText("PlayerPrefs.txt").Trim());
		Assert.Equal(d.gxz.hyuz() + 85, label.text);
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		new GameObject().AddComponent<Money>();
		Engine.Frame(0.1f);
		Assert.Contains(d.gxz.hyvj(), log.ToString());
	}

	[Fact]
	public void EarningsAddToTheStoreOnSaveOnceOrAtOnceWithoutWallet()
	{
		PlayerPrefs.SetInt(key, 100);
		new GameObject().AddComponent<Money>();
		Engine.Frame(0.1f);
		// A wallet that is not persistent holds earnings apart from the store until Save; the
		// second Save adds nothing, so the store ends at 130, not 160.
		Money.AddMoney(30);
		Assert.Equal((30, 100), (Money.GetMoney(), PlayerPrefs.GetInt(key, 0)));
		Money.Save();
		Money.Save();
		Assert.Equal((0, 130), (Money.GetMoney(), PlayerPrefs.GetInt(key, 0)));
		// With the wallet destroyed, money goes straight to the store: 130 + 7 = 137, then 137 -
		// 37 = 100.
		SceneManager.LoadScene("next");
		Money.AddMoney(7);
		Assert.Equal(137, Money.GetMoney());
		Money.RemoveMoney(37);
		Assert.Equal(100, Money.GetMoney());
	}

	[Fact]
	public void WalletMenuMaxesAndClears()
	{
		Money money = new GameObject().AddComponent<Money>();
		// An unrelated key, showing that Min clears every key, not only the balance.
		PlayerPrefs.SetInt("other", 1);
		Engine.Menu(money, "Parayı Maxla");
		Assert.Equal(9999999, PlayerPrefs.GetInt(key, 0));
		Engine.Menu(money, "Parayı Minle");
		Assert.Equal((-1, -1), (PlayerPrefs.GetInt(key, -1), PlayerPrefs.GetInt("other", -1)));
	}

	[Fact]
	public void DistancePaysEveryTwoSecondsIgnoringHeight()
	{
		GameObject car = new GameObject();
		car.AddComponent<DistanceMoney>();
		// Start runs at 1 s; the move to (24, 50, 0) must pay 4 only at the 3 s frame, leaving the
		// height of 50 out.
		Engine.Frame(1);
		car.transform.position = new Vector3(24, 50, 0);
		Engine.Frame(1);
		Assert.Equal(0, Money.GetMoney());
		Engine.Frame(1);
		Assert.Equal(4, Money.GetMoney());
	}

	[Fact]
	public void PanelsAreFoundToggledAndRefreshed()
	{
		GameObject canvas = new GameObject();
		canvas.AddComponent<Canvas>();
		Activable panel = Child(canvas).AddComponent<Activable>();
		panel.id = 1;
		GameObject hidden = Child(panel.gameObject, false);
		hidden.AddComponent<Activable>().id = 166;
		Camera camera = hidden.AddComponent<Camera>();
		Text shown = Child(panel.gameObject).AddComponent<Text>();
		shown.gameObject.AddComponent<ScriptGUI>();
		Child(panel.gameObject).AddComponent<GUIAnim>();
		Child(panel.gameObject, false).AddComponent<GUIAnim>();
		Canvas other = new GameObject().AddComponent<Canvas>();
		Child(other.gameObject).AddComponent<Activable>().id = 2;
		PlayerPrefs.SetInt(key, 42);
		// Id 2 lies under a second Canvas, so only the overload given that canvas finds it;
		// GetGameObject also finds the inactive id 166.
		Assert.Equal((panel, null, 2, hidden), (Activable.GetActivable(1), Activable.GetActivable(2), Activable.GetActivable(other, 2).id, panel.GetGameObject(166)));
		Assert.Same(camera, panel.GetCamera());
		hidden.transform.parent = null;
		// The camera found while the object sat under the panel must still be returned after it is
		// detached.
		Assert.Same(camera, panel.GetCamera());
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		panel.SetActive(false);
		panel.SetActive(true);
		Assert.Equal("42", shown.text);
		Assert.Single(log.ToString().Trim().Split('\n'));
	}

	[Fact]
	public void PlayerSurvivesTheSceneLoad()
	{
		GameObject player = new GameObject { tag = d.gxz.hyrs() };
		GameObject child = Child(player);
		GameObject button = new GameObject();
		button.AddComponent<DontDestroyPlayer>().OnPointerClick(new PointerEventData());
		SceneManager.LoadScene("next");
		Assert.True(player && child && player.GetComponent<LevelHelper>());
		Assert.False(button);
		// The player stays kept through the next constructor's LoadScene; deactivating it hides it
		// from the active-only searches of later tests.
		player.SetActive(false);
	}

	[Fact]
	public void PaintColoursActiveCarsOnly()
	{
		Renderer[] bodies = { new GameObject().AddComponent<MeshRenderer>(), new GameObject().AddComponent<MeshRenderer>() };
		Array.ForEach(bodies, body => body.gameObject.AddComponent<CarPaint>());
		bodies[1].gameObject.SetActive(false);
		Image button = new GameObject().AddComponent<Image>();
		button.color = new Color(0, 0, 1, 1);
		button.gameObject.AddComponent<PaintButton>().OnPointerClick(new PointerEventData());
		// The inactive car is skipped, so its material keeps the default colour.
		Assert.Equal((button.color, default(Color)), (bodies[0].material.color, bodies[1].material.color));
	}
}
