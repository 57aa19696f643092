/*
 * Drives the game's scripts through the stub engine and checks what they leave: positions,
 * velocities, Animator flags, loaded levels and the printed lines for sounds and ads. Each test
 * builds only the objects its script finds by tag or field, then sends messages straight to a
 * GameObject, which act at once without a frame, or plays frames with Engine.Frame, whose
 * deltaTime also counts down coroutine waits.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JogosTest : Cena {

	/// <summary>
	/// Tags the Spin's object and names its clip vento, so each sound it plays prints as play
	/// vento.
	/// </summary>
	static Spin Girador (string tag) {
		Spin spin = Objeto<Spin>(tag);
		spin.ventilaSound = Clip("vento");
		return spin;
	}

	[Fact]
	public void BolhaNasceSobeEMorre () {
		BolhaNasce fonte = Objeto<BolhaNasce>("fonte");
		fonte.bolha = Objeto<BolhaScript>("bolha").gameObject;
		fonte.bolha.transform.position = new Vector3(5, 5, 0);
		fonte.nasce = Clip("nasce");
		fonte.morre = Clip("morre");
		Engine.Frame(10.5f);
		// FindGameObjectsWithTag keeps scene order, so index 0 is the template bubble and 1 the
		// first copy made during the 10.5 s frame.
		GameObject copia = GameObject.FindGameObjectsWithTag("bolha")[1];
		Engine.Frame(1);
		Assert.Equal(new Vector3(0, 0.01f, 0), copia.transform.position);
		Engine.Frame(18);
		// play morre must be absent after 1 + 18 = 19 s of frames from the copy's frame and
		// present after 20 s.
		Assert.DoesNotContain("play morre", Linhas);
		Engine.Frame(1);
		Assert.Contains("play morre", Linhas);
		Assert.DoesNotContain(copia, GameObject.FindGameObjectsWithTag("bolha"));
	}

	[Fact]
	public void CorLoadingEscuraMostradaComEspaco () {
		SpriteRenderer sprite = Objeto<SpriteRenderer>("loading");
		sprite.gameObject.AddComponent<CorLoading>();
		Input.keyDown = KeyCode.Space;
		Engine.Frame(0.1f);
		Color c = sprite.color;
		// Doubled red and green within 0..1 means both are at most 0.5; the colour must also be
		// the only printed line.
		Assert.All(new[] { c.r * 2, c.g * 2, c.b }, v => Assert.InRange(v, 0, 1));
		Assert.Equal(c.ToString(), Assert.Single(Linhas));
	}

	[Fact]
	public void CorAleatoriaACadaFrame () {
		corScript cor = Objeto<corScript>("figura");
		SpriteRenderer sprite = cor.gameObject.AddComponent<SpriteRenderer>();
		Engine.Frame(0.1f);
		Assert.Equal(new Color(cor.red, cor.green, cor.blue), sprite.color);
	}

	[Fact]
	public void FiguranteCaiAoClique () {
		Rigidbody2D corpo = Objeto<Rigidbody2D>("figurante");
		corpo.isKinematic = true;
		corpo.gameObject.AddComponent<DespencaFigurantes>().caindo = Clip("caindo");
		// Sent with no frame, so the dynamic body, the sound and the script's removal must all
		// happen within the click; the stub's immediate Destroy makes the Null check hold.
		corpo.gameObject.SendMessage("OnMouseDown");
		Assert.False(corpo.isKinematic);
		Assert.Contains("play caindo", Linhas);
		Assert.Null(corpo.GetComponent<DespencaFigurantes>());
	}

	[Fact]
	public void QuebraCabecaRecarregaQuandoTodasEncaixam () {
		EncaixaShape[] formas = { Objeto<EncaixaShape>("Player"), Objeto<EncaixaShape>("Player") };
		Collider2D[] furos = { Objeto<Collider2D>("furo"), Objeto<Collider2D>("furo") };
		furos[0].transform.position = new Vector3(0, 5, 0);
		formas[0].furo = furos[0].gameObject;
		formas[1].furo = furos[1].gameObject;
		Objeto<FuroScript>("furos");
		// Entering the other shape's hole must not count as a fit.
		formas[0].gameObject.SendMessage("OnTriggerEnter2D", furos[1]);
		Assert.False(formas[0].encaixou);
		formas[0].gameObject.SendMessage("OnTriggerEnter2D", furos[0]);
		Assert.Equal(new Vector3(0, 5, 0), formas[0].transform.position);
		Engine.Frame(1);
		formas[1].gameObject.SendMessage("OnTriggerEnter2D", furos[1]);
		Engine.Frame(1);
		Engine.Frame(1);
		// A level 0 line can only be a reload, since Cena captures after its own LoadLevel(0); it
		// is due on the third frame after the second fit.
		Assert.DoesNotContain("level 0 loaded", Linhas);
		Engine.Frame(1);
		Assert.Contains("level 0 loaded", Linhas);
	}

	[Fact]
	public void ArrastaComOPonteiro () {
		Objeto<Camera>("MainCamera");
		Drag forma = Objeto<Drag>("forma");
		forma.transform.position = new Vector3(1, 1, 0);
		Input.mousePosition = new Vector3(2, 0, 0);
		forma.gameObject.SendMessage("OnMouseDown");
		Input.mousePosition = new Vector3(3, 4, 0);
		forma.gameObject.SendMessage("OnMouseDrag");
		// The stub passes pointer positions through, so (2, 5, 0) is the dragged pointer (3, 4)
		// plus the grab offset (1, 1) minus (2, 0).
		Assert.Equal(new Vector3(2, 5, 0), forma.transform.position);
	}

	[Fact]
	public void OcaMostraLoadingEAnuncioECarregaCena () {
		OcaScript oca = Objeto<OcaScript>("oca");
		oca.cena = 4;
		oca.load = new GameObject("load");
		oca.load.SetActive(false);
		// The stub's ads and level loading act at once, so all three results can be checked right
		// after the click.
		oca.gameObject.SendMessage("OnMouseDown");
		Assert.True(oca.load.activeSelf);
		Assert.Contains("ad shown", Linhas);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void AnuncioAoComecar () {
		Objeto<SimpleAds>("ads");
		Engine.Frame(0.1f);
		Assert.Contains("ad shown", Linhas);
	}

	[Fact]
	public void PassaPaginaTocaECarregaCena () {
		PassaPagina pagina = Objeto<PassaPagina>("botao");
		pagina.cena = 2;
		pagina.passaCena = Clip("pagina");
		pagina.gameObject.SendMessage("PassaCena");
		Assert.Equal(new[] { "play pagina", "level 2 loaded" }, Linhas);
	}

	[Fact]
	public void RandomizaTrocaAsPosicoesDosFilhos () {
		Transform pai = Objeto<Randomiza>("pai").transform;
		for (int i = 0; i < 4; i++) {
			Transform filho = new GameObject("filho").transform;
			filho.position = new Vector3(i, 0, 0);
			filho.SetParent(pai);
		}
		Engine.Frame(0.1f);
		// Sorting the x values shows the children's positions were only shuffled: none lost or
		// repeated.
		Assert.Equal(new float[] { 0, 1, 2, 3 }, Enumerable.Range(0, 4).Select(i => pai.GetChild(i).position.x).OrderBy(x => x));
	}

	[Fact]
	public void Cena1DesligaOControle () {
		Controller controle = Triangulo();
		Objeto<ScenaManager>("cena");
		Engine.Frame(0.1f);
		Assert.False(controle.enabled);
	}

	[Fact]
	public void ControleAndaEMudaDeCor () {
		Objeto<Camera>("MainCamera").pixelRect = new Rect(800);
		Controller controle = Triangulo();
		Rigidbody2D corpo = controle.GetComponent<Rigidbody2D>();
		controle.sr = new[] { Objeto<SpriteRenderer>("olho"), Objeto<SpriteRenderer>("boca") };
		controle.mudaCor = Clip("mudaCor");
		Input.anyKey = true;
		// On an 800-pixel-wide camera, 600 lies above half the width and 100 below; velocity and x
		// scale must flip sign between these frames.
		Input.mousePosition = new Vector3(600, 0, 0);
		Engine.Frame(0.1f);
		Assert.Equal(new Vector3(2, 0, 0), corpo.velocity);
		Assert.Equal(-1, controle.transform.localScale.x);
		Assert.True(controle.GetComponent<Animator>().GetBool("andando"));
		Input.mousePosition = new Vector3(100, 0, 0);
		Engine.Frame(0.1f);
		Assert.Equal(new Vector3(-2, 0, 0), corpo.velocity);
		Assert.Equal(1, controle.transform.localScale.x);
		SpriteRenderer tinta = Objeto<SpriteRenderer>("mudaCor");
		tinta.color = new Color(1, 0, 0);
		// Its object carries the mudaCor tag: the eye and mouth must take its red, the sound must
		// play and the object must leave the tag search.
		controle.gameObject.SendMessage("OnTriggerEnter2D", tinta.gameObject.AddComponent<Collider2D>());
		Assert.All(controle.sr, s => Assert.Equal(tinta.color, s.color));
		Assert.Contains("play mudaCor", Linhas);
		Assert.Null(GameObject.FindWithTag("mudaCor"));
	}

	[Fact]
	public void CaminhosDeErro () {
		OcaScript oca = Objeto<OcaScript>("oca");
		oca.cena = 2;
		// load is left null here and exceptions from SendMessage's reflective call reach the test,
		// so the level must load without a loading object.
		oca.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(2, Application.loadedLevel);
		Controller controle = Triangulo();
		controle.sr = new[] { Objeto<SpriteRenderer>("olho") };
		SpriteRenderer pedra = Objeto<SpriteRenderer>("pedra");
		pedra.color = new Color(1, 0, 0);
		// A collider tagged pedra must leave the colour at default and its object in place.
		controle.gameObject.SendMessage("OnTriggerEnter2D", pedra.gameObject.AddComponent<Collider2D>());
		Assert.Equal(default, controle.sr[0].color);
		Assert.NotNull(GameObject.FindWithTag("pedra"));
	}

	[Fact]
	public void TrianguloCaiPousaMolhaEPula () {
		Controller controle = Triangulo();
		// Disabled so Controller's Update stays out of the frames; AtivaControlador must turn it
		// back on.
		controle.enabled = false;
		GameObject triangulo = controle.gameObject;
		triangulo.layer = 8;
		Rigidbody2D corpo = triangulo.GetComponent<Rigidbody2D>();
		Despenca despenca = triangulo.AddComponent<Despenca>();
		despenca.col = new[] { triangulo.AddComponent<Collider2D>(), triangulo.AddComponent<Collider2D>() };
		despenca.olho = Clip("olho");
		despenca.molha = Clip("molha");
		Engine.Frame(0.1f);
		triangulo.SendMessage("OnMouseDown");
		Assert.True(triangulo.GetComponent<Animator>().GetBool("caindoArvore"));
		// An untagged object must not count as landing; the ground tag makes the body kinematic
		// and sets the layer from 8 to 0.
		triangulo.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject("galho") });
		Assert.False(corpo.isKinematic);
		Assert.Equal(8, triangulo.layer);
		triangulo.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Objeto<Collider2D>("ground").gameObject });
		Assert.True(corpo.isKinematic);
		Assert.Equal(0, triangulo.layer);

		Collider2D agua = Objeto<Collider2D>("molhaPe");
		triangulo.SendMessage("OnTriggerEnter2D", agua);
		triangulo.SendMessage("OnTriggerExit2D", agua);
		triangulo.SendMessage("OnTriggerEnter2D", Objeto<Collider2D>("galho"));
		// Entering and leaving the water and touching a galho-tagged trigger must give exactly two
		// molha sounds.
		Assert.Equal(2, Linhas.Count(l => l == "play molha"));
		triangulo.SendMessage("Pula");
		Assert.True(corpo.velocity.y > 0);
		// The jump must switch off the first collider of col and keep the second.
		Assert.False(despenca.col[0].enabled);
		Assert.True(despenca.col[1].enabled);
		triangulo.SendMessage("Som1");
		Assert.Contains("play olho", Linhas);
		triangulo.SendMessage("AtivaControlador");
		Assert.True(controle.enabled);
	}

	[Fact]
	public void Cena3DerrubaOTriangulo () {
		Despenca despenca = Triangulo().gameObject.AddComponent<Despenca>();
		Objeto<cenaTres>("cena");
		Engine.Frame(0.1f);
		Animator animador = despenca.GetComponent<Animator>();
		Assert.False(despenca.enabled || despenca.GetComponent<Rigidbody2D>().isKinematic);
		Assert.True(animador.GetBool("caindoArvore") && animador.GetBool("cena3"));
	}

	[Fact]
	public void Cena4LigaOControle () {
		Controller controle = Triangulo();
		controle.enabled = false;
		Objeto<cenaQuatro>("cena");
		Engine.Frame(0.1f);
		Assert.True(controle.enabled);
	}

	[Fact]
	public void VentiladorGiraAoClique () {
		Spin ventilador = Girador("Player2");
		ventilador.gameObject.SendMessage("OnMouseDown");
		// Two clicks half a second apart must give a total turn of -5 about z and one sound each.
		Engine.Frame(0.5f);
		ventilador.gameObject.SendMessage("OnMouseDown");
		Engine.Frame(0.5f);
		Assert.Equal(new Vector3(0, 0, -5), ventilador.transform.rotation.eulerAngles);
		Assert.Equal(new[] { "play vento", "play vento" }, Linhas);
		ventilador.gameObject.SendMessage("Rodando");
		Assert.True(ventilador.rodando);
	}

	[Fact]
	public void CataventosSeguemOVentilador () {
		Spin ventilador = Girador("Player2");
		Spin catavento = Girador("ventila");
		Objeto<AcionaCatavento>("vento");
		ventilador.rodando = true;
		Engine.Frame(0.1f);
		Assert.True(catavento.rodando);
		ventilador.rodando = false;
		// The catavento must mirror the fan's rodando each frame, both on and off.
		Engine.Frame(0.1f);
		Assert.False(catavento.rodando);
	}

	[Fact]
	public void VooQuandoTodosCataventosGiram () {
		Animator animador = Girador("Player2").gameObject.AddComponent<Animator>();
		Spin[] cataventos = { Girador("ventila"), Girador("ventila") };
		Objeto<ventilaScript>("vento");
		cataventos[0].rodando = true;
		Engine.Frame(1);
		Assert.False(animador.GetBool("voando"));
		cataventos[1].rodando = true;
		Engine.Frame(1);
		Assert.True(animador.GetBool("voando"));
		Engine.Frame(2);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Frame(1);
		// The level 3 load is due between 2 and 3 s of frames after the frame that raised voando.
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void CameraSegueOAlvo () {
		FollowTarget camera = Objeto<FollowTarget>("MainCamera");
		camera.target = new GameObject("alvo").transform;
		camera.target.position = new Vector3(1, 2, 0);
		Engine.Frame(0.1f);
		// The camera must end on the target's x and 7.5 above its y.
		Assert.Equal(new Vector3(1, 9.5f, 0), camera.transform.position);
	}

	[Fact]
	public void PlantaViraFlor () {
		Objeto<SpawnFlor>("estrela").flores = new[] { new GameObject("flor") { tag = "flor" } };
		Animator planta = Objeto<Animator>("planta");
		planta.gameObject.AddComponent<plantaScript>();
		Engine.Frame(0.1f);
		planta.gameObject.SendMessage("OnMouseDown");
		Assert.True(planta.GetBool("atalho"));
		planta.gameObject.SendMessage("CriaVaso");
		// CriaVaso must add a second flor-tagged object and remove the planta.
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("flor").Length);
		Assert.Null(GameObject.FindWithTag("planta"));
	}
}
