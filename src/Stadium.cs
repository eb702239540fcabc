using UnityEngine;

/// <summary>
/// The stadium scene: creates every object the scripts look up, as the Unity scene held them, and
/// so starts the game. The pitch runs x 0..100 (home defends x = 0) and z 0..50, the goals z 21.35..28.65.
/// </summary>
public static class Stadium {

	static string[] clips = { "Wait", "Wait_2", "Stand", "Run", "Walk", "Pass", "Kick", "Slide", "WSPstop", "Catch", "Feint", "StandUp", "Head",
		"Jump_2", "Aut", "ShortStrafe", "Celebrate_1", "Celebrate_2", "Celebrate_3", "Disapointed", "Nervous", "Unsatisfied", "Sprint", "Walk_2", "Walk_3" };

	static string[] sounds = { "Music", "Ding", "Whistle", "Boo", "BallSound", "Missed", "Applaus", "Noo", "Slide", "Arena", "Post", "Goal" };

	public static void Load() {
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<UnityEngine.Camera>();
		camera.AddComponent<Public>();
		camera.AddComponent<Home>();
		camera.AddComponent<Match>();
		camera.AddComponent<Camera>();
		camera.AddComponent<Ball>();
		camera.AddComponent<Controller>();
		camera.AddComponent<Kick>();
		camera.AddComponent<Penalty>();
		camera.AddComponent<Aut>();
		camera.AddComponent<CornerPreview>();
		camera.AddComponent<GoalKeeperKick>();
		camera.AddComponent<GoalPreview>();
		camera.AddComponent<EndMatch>();
		camera.AddComponent<SceneArrive>();
		camera.AddComponent<PlayerPreview>();
		camera.AddComponent<Computer>();
		camera.transform.position = new Vector3(50, 13, 10);
		camera.transform.rotation = Quaternion.Euler(50, 0, 0);

		GameObject ball = new GameObject("Ball");
		ball.tag = "Ball";
		ball.AddComponent<SphereCollider>().radius = 0.15f;
		// A drag of 1 lets a pass of 15 units a second roll about 15 units.
		ball.AddComponent<Rigidbody>().drag = 1;
		ball.AddComponent<BallAction>();
		ball.transform.position = new Vector3(50, 0.15f, 25);

		player("Player_home", "Home", "home", new Vector3(48.6f, 0, -5.5f));
		player("Player_visitor", "Visitor", "visitor", new Vector3(50.6f, 0, -5.5f));

		foreach (string sound in sounds) {
			new GameObject(sound).AddComponent<AudioSource>();
		}

		net("Net_0", -2);
		net("Net_100", 102);
		post("Post_0_1", 0, 21.35f);
		post("Post_0_2", 0, 28.65f);
		post("Post_100_1", 100, 21.35f);
		post("Post_100_2", 100, 28.65f);

		new GameObject("Field_1").AddComponent<MeshRenderer>();
		new GameObject("Field_2").AddComponent<MeshRenderer>();
		new GameObject("Circle").AddComponent<MeshRenderer>();
		for (int i = 0; i < 6; i++) {
			GameObject banner = new GameObject("Banner1_" + i);
			child(banner, "Panel_1").AddComponent<MeshRenderer>();
			child(banner, "Panel_2").AddComponent<MeshRenderer>();
		}

		GameObject fans = new GameObject("Fans");
		fans.AddComponent<Fans>().bMoveInYAxis = true;
		fans.transform.position = new Vector3(50, 3, 65);
		GameObject light = new GameObject("Light");
		light.AddComponent<UnityEngine.Light>().intensity = 8;
		light.AddComponent<Light>();
		light.transform.position = new Vector3(50, 20, 70);
		GameObject particles = new GameObject("Particles");
		particles.AddComponent<ParticleSystem>();
		particles.AddComponent<Particles>();
		particles.transform.position = new Vector3(50, 5, 65);
	}

	/// <summary>A player template with index 1, the keeper; Public.create_players clones it into 2..11.</summary>
	static void player(string name, string tag, string hv, Vector3 position) {
		GameObject go = new GameObject(name);
		go.tag = tag;
		Player player = go.AddComponent<Player>();
		player.index = 1;
		player.hv = hv;
		go.AddComponent<Anim>();
		go.AddComponent<ballCollider>();
		go.AddComponent<PlayerCollider>();
		CapsuleCollider capsule = go.AddComponent<CapsuleCollider>();
		capsule.isTrigger = true;
		capsule.height = 3;
		capsule.radius = 1;
		capsule.center = new Vector3(0, 0.06f, -0.6f);
		Rigidbody body = go.AddComponent<Rigidbody>();
		body.isKinematic = true;
		body.useGravity = false;

		GameObject model = child(go, "Futbolero_genericAnm");
		Animation animation = model.AddComponent<Animation>();
		foreach (string clip in clips) {
			animation.AddClip(new AnimationClip(), clip);
		}
		child(model, "futboller_v061_300.Shape001").AddComponent<SkinnedMeshRenderer>().materials = new Material[] { new Material(), new Material() };
		child(go, "Sprint").AddComponent<MeshRenderer>();
		child(go, "on_off");
		child(child(go, "arrow"), "Plane").AddComponent<MeshRenderer>();
		go.transform.position = position;
	}

	/// <summary>The net behind a goal line: a trigger 1 deep, as high as the bar and as wide as the posts.</summary>
	static void net(string name, float x) {
		GameObject go = new GameObject(name);
		go.AddComponent<Goal>();
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(1, 2.4f, 7.3f);
		go.transform.position = new Vector3(x, 1.2f, 25);
	}

	static void post(string name, float x, float z) {
		GameObject go = new GameObject(name);
		go.AddComponent<postCollider>();
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(0.2f, 2.4f, 0.2f);
		go.transform.position = new Vector3(x, 1.2f, z);
	}

	static GameObject child(GameObject parent, string name) {
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}
}
