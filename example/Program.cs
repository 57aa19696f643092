// The engine's part in the fan level: builds its objects, clicks the fan, plays 4 s of frames.
using System;
using UnityEngine;

GameObject ventilador = new GameObject("ventilador") { tag = "Player2" };
ventilador.AddComponent<Spin>().ventilaSound = new AudioClip { name = "ventilador" };
Animator animador = ventilador.AddComponent<Animator>();
for (int i = 0; i < 3; i++) {
	new GameObject("catavento") { tag = "ventila" }.AddComponent<Spin>().ventilaSound = new AudioClip { name = "catavento" };
}
GameObject vento = new GameObject("vento");
vento.AddComponent<AcionaCatavento>();
vento.AddComponent<ventilaScript>();

ventilador.SendMessage("OnMouseDown");
// 120 frames of 1/30 s make the 4 s; as floats the deltas sum close to 4, not exactly.
for (int frame = 0; frame < 120; frame++) Engine.Frame(1 / 30f);
Console.WriteLine("fan's Animator got \"voando\": " + animador.GetBool("voando"));
