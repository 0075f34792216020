using System.Reflection;
using TouchScript.Gestures;
using UnityEngine;

/// <summary>
/// Builds each scene's objects the way the scene file would hold them; the art in the scripts'
/// public GUISkin and AudioClip fields is a blank placeholder named after the field.
/// </summary>
public static class Scenes
{
	/// <summary>Clears the scene and builds the named one; false when it is not among these scripts.</summary>
	public static bool Load(string name)
	{
		Engine.Clear();
		Application.LoadLevel(name);
		switch (name) {
		case "Standard":
			GameObject girl = new GameObject("girl2_prefab_game");
			girl.AddComponent<Animator>();
			Add<ColorSetterTop>(Painted(Child(girl, "top"), 1));
			Add<ColorSetterShorts>(Painted(Child(girl, "shorts"), 1));
			GameObject dress = Child(girl, "dress");
			foreach (string part in new[] { "suknia_1", "suknia_2", "suknia_3", "bottom_basic", "Plane_001" })
				Child(dress, part);
			Add<ColorSetterDress>(dress);
			GameObject main = new GameObject("AnimateStandard");
			main.AddComponent<AudioSource>();
			main.AddComponent<TapGesture>();
			main.AddComponent<VoiceRepeater>();
			Add<AnimateStandard>(main);
			return true;
		case "Game":
			Add<Game>(new GameObject("Game"));
			Add<ChooseColor>(Painted(new GameObject("model"), 3));
			return true;
		case "Shop":
			GameObject shop = new GameObject("Shop");
			shop.AddComponent<AudioSource>();
			Add<Shop>(shop);
			return true;
		case "Planets":
			new GameObject("ImageTarget");
			PlanetChooser chooser = Add<PlanetChooser>(new GameObject("PlanetChooser"));
			chooser.mars = Prefab("mars");
			chooser.jupiter = Prefab("jupiter");
			return true;
		}
		return false;
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	static GameObject Painted(GameObject gameObject, int materials)
	{
		Renderer renderer = gameObject.AddComponent<Renderer>();
		renderer.materials = new Material[materials];
		for (int i = 0; i < materials; i++)
			renderer.materials[i] = new Material();
		return gameObject;
	}

	/// <summary>A prefab is not in the scene until it is instantiated.</summary>
	static GameObject Prefab(string name)
	{
		GameObject prefab = new GameObject(name);
		Engine.objects.Remove(prefab);
		return prefab;
	}

	static T Add<T>(GameObject gameObject) where T : MonoBehaviour, new()
	{
		T script = gameObject.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields())
			if (field.FieldType == typeof(GUISkin) || field.FieldType == typeof(AudioClip)) {
				Object art = (Object)System.Activator.CreateInstance(field.FieldType);
				art.name = field.Name;
				field.SetValue(script, art);
			}
		return script;
	}
}
