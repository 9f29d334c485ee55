// Stand-in for the Unity engine: the player loop. It runs a registered level one frame per line of
// an input script and prints what happens, each line behind its frame number.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal struct Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static string pending;
		internal static bool quit;

		static readonly SortedDictionary<int, KeyValuePair<string, Action>> levels = new SortedDictionary<int, KeyValuePair<string, Action>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static TextWriter output = Console.Out;
		static int frame;
		static Component pressedOn;

		// build makes the level's objects, as its scene file would hold them.
		public static void Register(int index, string name, Action build)
		{
			levels[index] = new KeyValuePair<string, Action>(name, build);
		}

		// Runs the level given by index or name until the input ends or Quit.
		public static void Run(string level, TextReader input, TextWriter output)
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			PlayerLoop.output = output;
			frame = 0;
			quit = false;
			Time.now = 0;
			Time.timeScale = 1;
			Random.generator = new System.Random(1);
			Input.held = false;
			GUI.calls.Clear();
			pending = level;
			Load();
			for (string line; !quit && (line = input.ReadLine()) != null; )
			{
				var words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (line.TrimStart().StartsWith("#"))
					continue;
				if (words.Length == 1 && words[0] == "show")
					Show();
				else if (words.Length == 2 && words[0] == "wait")
					for (int i = int.Parse(words[1]); i > 0 && !quit; i--)
						Frame(new string[0]);
				else
					Frame(words);
			}
		}

		static void Frame(string[] words)
		{
			frame++;
			// 1. Input and contacts.
			var kind = words.Length > 0 ? words[0] : "";
			bool mouse = kind == "mouse";
			Input.down = mouse && !Input.held;
			Input.up = !mouse && Input.held;
			Input.held = mouse;
			if (mouse)
				Input.pointer = new Vector3(float.Parse(words[1]), float.Parse(words[2]));
			Input.current = new Touch[kind == "touch" ? (words.Length - 1) / 2 : 0];
			for (int i = 0; i < Input.current.Length; i++)
				Input.current[i].position = new Vector2(float.Parse(words[1 + 2 * i]), float.Parse(words[2 + 2 * i]));
			Input.keys.Clear();
			if (kind == "key")
				Input.keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
			if (kind == "trigger" || kind == "collide")
			{
				GameObject a = GameObject.Find(words[1]), b = GameObject.Find(words[2]);
				Contact(kind, a, b);
				Contact(kind, b, a);
			}

			// 2. Awake and OnEnable once the scene is wired, then Start.
			var all = scene.Where(o => o.active).SelectMany(o => o.Behaviours()).ToArray();
			foreach (var behaviour in all)
				if (!behaviour.isAwake && behaviour.gameObject.active)
				{
					behaviour.isAwake = true;
					Send(behaviour, "Awake");
					if (behaviour.enabled)
						Send(behaviour, "OnEnable");
				}
			foreach (var behaviour in all)
				if (!behaviour.isStarted && behaviour.enabled && behaviour.gameObject.active)
				{
					behaviour.isStarted = true;
					Send(behaviour, "Start");
				}

			// 3. Update, due Invokes, Rigidbody2D moves, LateUpdate, OnGUI.
			Call(all, "Update");
			foreach (var invocation in invokes.Where(i => i.due <= Time.time).ToArray())
			{
				invokes.Remove(invocation);
				Send(invocation.target, invocation.method);
			}
			foreach (var o in scene.Where(o => o.active))
			{
				var body = o.GetComponent<Rigidbody2D>();
				if (body != null)
					o.transform.position += new Vector3(body.velocity.x, body.velocity.y) * Time.deltaTime;
			}
			Call(all, "LateUpdate");
			GUI.calls.Clear();
			Call(all, "OnGUI");

			// 4. OnMouseUpAsButton over the collider the button was pressed on.
			var camera = Camera.main;
			if (camera != null && (Input.down || Input.up))
			{
				var point = camera.ScreenToWorldPoint(Input.mousePosition);
				var hit = scene.Where(o => o.active).SelectMany(o => o.components).FirstOrDefault(c =>
					(c is Collider box && box.Contains(point)) || (c is Collider2D box2D && box2D.Contains(point)));
				if (Input.up && hit != null && hit == pressedOn)
					foreach (var behaviour in hit.gameObject.Behaviours())
						Send(behaviour, "OnMouseUpAsButton");
				pressedOn = Input.down ? hit : null;
			}

			// 5. A pending LoadLevel, then time advances.
			if (pending != null)
				Load();
			Time.now += Time.deltaTime;
		}

		// Drops every scene object and builds the pending level; Time.timeScale is kept.
		static void Load()
		{
			foreach (var o in scene.ToArray())
				o.SetActive(false);
			scene.Clear();
			invokes.Clear();
			int index;
			var level = int.TryParse(pending, out index) ? levels[index] : levels.Values.First(l => l.Key == pending);
			pending = null;
			level.Value();
		}

		static void Contact(string kind, GameObject self, GameObject other)
		{
			var other2D = other.GetComponent<Collider2D>();
			foreach (var behaviour in self.Behaviours())
			{
				if (kind == "collide")
					Send(behaviour, "OnCollisionEnter2D", new Collision2D());
				else if (other2D != null)
					Send(behaviour, "OnTriggerEnter2D", other2D);
				else
					Send(behaviour, "OnTriggerEnter", other.GetComponent<Collider>());
			}
		}

		static void Call(MonoBehaviour[] all, string method)
		{
			foreach (var behaviour in all)
				if (behaviour.isStarted && behaviour.enabled && behaviour.gameObject.active)
					Send(behaviour, method);
		}

		// Calls the message method, private or public, as Unity does; an exception in a script is
		// printed and the frame goes on.
		internal static void Send(Component target, string method, params object[] args)
		{
			var key = target.GetType().FullName + "." + method;
			MethodInfo info;
			if (!methods.TryGetValue(key, out info))
				methods[key] = info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null || info.GetParameters().Length != args.Length)
				return;
			try
			{
				info.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Print(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		internal static void Print(string message)
		{
			output.WriteLine("[" + frame + "] " + message);
		}

		// The last frame's screen: its GUI calls, each active object that shows something, and
		// Time.timeScale.
		static void Show()
		{
			foreach (var call in GUI.calls)
				Print("GUI " + call);
			foreach (var o in scene.Where(o => o.active))
			{
				var shown = o.components.Select(c => c.Shown()).Where(s => s != null).ToArray();
				if (shown.Length > 0)
					Print(o.name + " " + o.transform.position + " " + string.Join(", ", shown));
			}
			Print("timeScale " + Time.timeScale);
		}
	}
}
