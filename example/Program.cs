// The host: builds a small scene from the project's own components and plays the engine's part.
using System;
using EVP;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

// Builds a small scene of panels, a car with nitro, distance pay and paint, two mesh parts, a
// timed object and a persistent wallet, then drives it with frames, input, clicks and menu calls,
// printing one numbered line per feature. The first half-second frame starts every behaviour, so
// the wallet loads the stored balance before any earnings. The order of steps matters: the car
// moves over four frames for the distance payout. LoadScene follows the DontDestroyPlayer click,
// so the last wallet reads find no instance.
GameObject canvas = new GameObject("Canvas");
canvas.AddComponent<Canvas>();
GameObject panel = Child("Panel", canvas);
panel.AddComponent<Activable>().id = 1;
GameObject view = Child("View", panel);
view.AddComponent<Camera>();
view.AddComponent<Activable>().id = 166;
Text shown = Child("Balance", panel).AddComponent<Text>();
shown.gameObject.AddComponent<ScriptGUI>();
Money money = new GameObject("Money").AddComponent<Money>();
Text label = money.gameObject.AddComponent<Text>();
money.persistent = true;
// The same tag the player test gives its player; with it the car is expected to survive LoadScene
// and gain a LevelHelper.
GameObject car = new GameObject("Car") { tag = d.gxz.hyrs() };
VehicleController vehicle = car.AddComponent<VehicleController>();
car.AddComponent<DistanceMoney>();
car.AddComponent<CarPaint>();
Renderer body = car.AddComponent<MeshRenderer>();
GameObject nitro = Child("Nitro", car);
nitro.AddComponent<Nitro>();
GameObject flame = Child("Flame", nitro);
flame.SetActive(false);
GameObject paint = new GameObject("PaintButton");
paint.AddComponent<Image>().color = new Color(1, 0, 0, 1);
CombineMesh combine = new GameObject("Combined").AddComponent<CombineMesh>();
for (int i = 0; i < 2; i++)
{
	GameObject part = Child("Part", combine.gameObject);
	part.transform.position = new Vector3(5 * i, 0, 0);
	// Each part is one triangle; combined at world positions, the part at x 5 gets 5 added to its
	// vertices and 3 to its indices, giving 6 vertices and triangles 0,1,2,3,4,5.
	part.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0) }, triangles = new[] { 0, 1, 2 } };
}
GameObject timed = new GameObject("Timed");
// OnEnable runs in the first frame at 0.5 s, so the delay ends at 3.5 s, the time the one-second
// frame after Combine reaches.
timed.AddComponent<AutoDisable>().delay = 3;

Engine.Frame(0.5f);
Console.WriteLine("4 wallet: the stored balance loaded into the label: " + label.text);
CrossPlatformInputManager.SetButtonDown(d.gxz.hyvm());
// Half-second frames bring time to 2.5 s at step 4, two seconds after DistanceMoney started, with
// the car 24 units along x.
for (int step = 1; step <= 4; step++)
{
	car.transform.position = new Vector3(6 * step, step, 0);
	Engine.Frame(0.5f);
	if (step == 1)
	{
		Console.Write($"1 nitro: pressed {vehicle.nitro}, flame shown {flame.activeSelf}; ");
		CrossPlatformInputManager.SetButtonUp(d.gxz.hyvm());
	}
	else if (step == 2)
	{
		Console.WriteLine($"released {vehicle.nitro}, flame shown {flame.activeSelf}");
	}
}
Console.WriteLine("6 distance: after 24 units in 2 s the label shows " + label.text);
paint.AddComponent<PaintButton>().OnPointerClick(new PointerEventData());
Console.WriteLine("9 paint: car colour " + body.material.color);
Activable found = Activable.GetActivable(1);
found.SetActive(false);
found.SetActive(true);
Console.WriteLine($"7 panels: id 1 is {found.gameObject.name}, camera on {found.GetCamera().gameObject.name}, toggled, ScriptGUI shows {shown.text}");
Engine.Menu(combine, "Combine");
Mesh mesh = combine.GetComponent<MeshFilter>().mesh;
Console.WriteLine($"2 combine: {mesh.vertices.Length} vertices, the second part's first at {mesh.vertices[3]}; triangles {string.Join(",", mesh.triangles)}");
Engine.Frame(1);
Console.WriteLine($"3 auto-disable: active 3 s after OnEnable: {timed.activeSelf}");
new GameObject().AddComponent<DontDestroyPlayer>().OnPointerClick(new PointerEventData());
SceneManager.LoadScene("Next");
Console.WriteLine($"8 keep player: car kept {(bool)car} with LevelHelper {(bool)car.GetComponent<LevelHelper>()}, canvas kept {(bool)canvas}");
Console.WriteLine("4 wallet: with no instance GetMoney reads the store: " + Money.GetMoney());
Engine.Menu(money, "Parayı Maxla");
Console.Write("5 menu: Max stores " + Money.GetMoney());
Engine.Menu(money, "Parayı Minle");
Console.WriteLine(", Min clears it to " + Money.GetMoney() + " (PlayerPrefs.Save was not called)");

static GameObject Child(string name, GameObject parent)
{
	GameObject child = new GameObject(name);
	child.transform.parent = parent.transform;
	return child;
}
