// The host's part: the forest scene Forest_Final, built in code with the plainest content the
// forest scripts and the shared ones (PlayArea, GameTimerHandler and what they read) look up.
using UnityEngine;
using static Build;

public static class ForestScene
{
	public static void Build()
	{
		Manager();
		GameObject canvas = Obj("Canvas");
		GameScene.Pages(canvas, Obj("PlayArea"));
		Obj("MissionsTask").AddComponent<CityTaskScript>();
		Obj("CityScore").AddComponent<DinoCollider>();
		Obj("ForestTask").AddComponent<ForestTaskScript>();
		GameScene.Briefing(canvas, "ForestBriefing", true);

		GameObject root = Obj("DinoF");
		root.AddComponent<Rigidbody>();
		DinoCtrl_F control = root.AddComponent<DinoCtrl_F>();
		control.Sound_FootStep = Sound("FootStep", null).gameObject;
		GameObject dino = Obj("ForestDino", root, false);
		dino.tag = "Dinos";
		dino.AddComponent<Animation>();
		Box(dino, 4);
		DinoCollider_F hits = dino.AddComponent<DinoCollider_F>();
		hits.Text_ScoreInGame = Obj("ForestScore").AddComponent<GUIText>();
		control.MyDino = new[] { dino };
		GameScene.JumpButton();

		string[] animals = { "Stag", "Zebra", "Sheep", "DinoChild2", "DinoChild5", "DinoChild3", "DinoChild1", "Bear", "Cow" };
		for (int kind = 0; kind < animals.Length; kind++)
			for (int i = 0; i < 5; i++)
				GameScene.Animal(animals[kind] + i, animals[kind], -80 + kind * 20, 100 + i * 10, root).gameObject.AddComponent<Rigidbody>();
		for (int i = 0; i < 3; i++)
			GameScene.Target("Tree" + i, "Tree", -80 + i * 10, -60);
	}
}
