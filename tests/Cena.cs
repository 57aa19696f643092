/*
 * Resets the engine's static scene and input before each test, then captures console output;
 * helpers build tagged objects, clips and a Controller with a kinematic body and an Animator.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and reads the console's lines.
public abstract class Cena {

	StringWriter console = new StringWriter();

	protected Cena () {
		Application.LoadLevel(0);
		Input.anyKey = false;
		// Captured only after LoadLevel(0), so its level 0 line never reaches Linhas and a later
		// one means a reload.
		Console.SetOut(console);
	}

	protected string[] Linhas => console.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);

	protected static T Objeto<T> (string tag) where T : Component, new() => new GameObject(tag) { tag = tag }.AddComponent<T>();

	protected static AudioClip Clip (string name) => new AudioClip { name = name };

	protected static Controller Triangulo () {
		Controller controle = Objeto<Controller>("Player");
		controle.gameObject.AddComponent<Rigidbody2D>().isKinematic = true;
		controle.gameObject.AddComponent<Animator>();
		return controle;
	}
}
