/*
 * Every frame, copies the rodando state of the Player2-tagged Spin onto the Spin of every
 * ventila-tagged object, so those pinwheels turn exactly while that fan turns.
 */
using UnityEngine;

public class AcionaCatavento : MonoBehaviour {

	public GameObject[] cataventos;

	public Spin ventilador;

	bool ligado;

	void Start () {
		ventilador = GameObject.FindWithTag("Player2").GetComponent<Spin>();
		cataventos = GameObject.FindGameObjectsWithTag("ventila");
	}

	void Ligado () {
		for (int i = 0; i < cataventos.Length; i++) {
			cataventos[i].GetComponent<Spin>().rodando = true;
		}
	}

	void Desligado () {
		for (int i = 0; i < cataventos.Length; i++) {
			cataventos[i].GetComponent<Spin>().rodando = false;
		}
	}

	void Update () {
		if(ventilador.rodando){
			Ligado();
		}else{
			Desligado();
		}
	}
}
