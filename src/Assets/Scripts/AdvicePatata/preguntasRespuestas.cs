/*
 * Runs one round of a timed multiple-choice quiz. Start picks difficulty, music and background
 * from mapa.nivel. Update keeps drawing random question indices until one matches that difficulty,
 * and elegirPregunta then copies its texts into the fields that OnGUI draws. Answer buttons start
 * correcta or incorrecta plus a short highlight from mostrarFondo; resp1 is the answer treated as
 * right, and OrdenAleatorio decides which slot shows it. Six right answers run cambiarNivel, while
 * a fourth mistake or the timer reaching zero runs finpartida; both clear botonesPreguntas so
 * OnGUI switches to end buttons.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class preguntasRespuestas : MonoBehaviour
{
	/// <summary>
	/// Index of the current candidate question, from 1 to 1951; set by buscarPregunta and read by
	/// elegirPregunta.
	/// </summary>
	public int numeroAleatorio;
	/// <summary>
	/// Difficulty wanted for this level, kept as a string and compared with dificultad2; Start sets
	/// "1" to "5" for levels 0 to 9, and for any other level the inspector value remains.
	/// </summary>
	public string dificultad;
	/// <summary>
	/// Difficulty of the candidate at numeroAleatorio; Update loads that question only when this
	/// equals dificultad.
	/// </summary>
	private string dificultad2;
	public string pregunta;
	public string resp1;
	public string resp2;
	public string resp3;
	public string resp4;
	public GUISkin Skin;
	/// <summary>
	/// Each position and size pair is a multiplier in OnGUI: x = 0.1·screenWidth·pos.x, y =
	/// 0.8·screenHeight·pos.y, width = 0.2·screenWidth·size.x, height = 0.1·screenHeight·size.y;
	/// for example, pos.x 2 on a 1000-pixel-wide screen gives x = 200.
	/// </summary>
	public Vector2 posicionPregunta = default(Vector2);
	public Vector2 tamanoPregunta = default(Vector2);
	public Vector2 posicionR1 = default(Vector2);
	public Vector2 tamanoR1 = default(Vector2);
	public Vector2 posicionR2 = default(Vector2);
	public Vector2 tamanoR2 = default(Vector2);
	public Vector2 posicionR3 = default(Vector2);
	public Vector2 tamanoR3 = default(Vector2);
	public Vector2 posicionR4 = default(Vector2);
	public Vector2 tamanoR4 = default(Vector2);
	/* Preguntas */
	public int preguntasCorrectas;
	/// <summary>
	/// Value from 0 to 9 chosen after each correct answer: 0–2 put resp1 in slot 1, 3–5 in slot 3,
	/// 6–8 in slot 4 and 9 in slot 2, so slot 2 holds the right answer a tenth of the time. It
	/// stays 0 for the first question.
	/// </summary>
	private int OrdenAleatorio;
	/// <summary>
	/// True once elegirPregunta has filled the texts; OnGUI draws nothing while it is false, and
	/// correcta clears it until the next question loads.
	/// </summary>
	private bool elegir;
	/* Powerups */
	public GameObject luz1;
	public GameObject luz2;
	public GameObject luz3;
	public GameObject luz4;
	public GameObject luz5;
	public GameObject powerUp1;
	public GameObject powerUp2;
	public GameObject powerUp3;
	/// <summary>
	/// Update raises this at exactly 2 correct answers unless the matching Usado flag is set; the
	/// click handler clears it and sets Usado, so the power-up is offered once per round.
	/// </summary>
	public bool botonPowerUp1;
	public bool botonPowerUp1Usado;
	public bool botonPowerUp2;
	public bool botonPowerUp2Usado;
	public bool botonPowerUp3;
	public Vector2 posicionPU1 = default(Vector2);
	public Vector2 posicionPU2 = default(Vector2);
	public Vector2 tamanoPU1 = default(Vector2);
	public Vector2 tamanoPU2 = default(Vector2);
	/* PROGRESIÓN E INTERFAZ */
	public int preguntasIncorrectas;
	public GameObject papa1;
	public GameObject papa2;
	public GameObject papa3;
	public GameObject explosion;
	public GameObject incorrecto;
	public GameObject correcto;
	public GameObject congelar;
	public AudioClip sonidoGranja;
	public AudioClip sonidoBosque;
	public AudioClip sonidoPlaya;
	public AudioClip sonidoMontana;
	public AudioClip sonidoCiudad;
	public AudioSource sonidoPerder;
	public AudioSource sonidoGanar;
	public AudioSource sonidoCorrecto;
	public AudioSource sonidoIncorrecto;
	public AudioSource sonidoPW1;
	public AudioSource sonidoPW2;
	public GameObject fondoGranja;
	public GameObject fondoBosque;
	public GameObject fondoPlaya;
	public GameObject fondoMontana;
	public GameObject fondoCiudad;
	public GameObject Respuesta1Correcta;
	public GameObject Respuesta1inCorrecta;
	public GameObject Respuesta2Correcta;
	public GameObject Respuesta2inCorrecta;
	public GameObject Respuesta3Correcta;
	public GameObject Respuesta3inCorrecta;
	public GameObject Respuesta4Correcta;
	public GameObject Respuesta4inCorrecta;
	public GameObject PantallaPerder;
	public GameObject PantallaGanar;
	/// <summary>
	/// True while questions can be answered; cambiarNivel and finpartida clear it, which makes
	/// OnGUI show only the end buttons.
	/// </summary>
	public bool botonesPreguntas;
	public Vector2 PosicionBotonGanar = default(Vector2);
	public Vector2 TamanoBotonGanar = default(Vector2);
	public Vector2 PosicionBotonPerder = default(Vector2);
	public Vector2 TamanoBotonPerder = default(Vector2);
	/// <summary>
	/// Set by cambiarNivel so that OnGUI adds the win button in the end state.
	/// </summary>
	public bool ganar;
	public AudioSource sonidoPWobtenido;
	/// <summary>
	/// Gates the end sound: cambiarNivel always sets it, finpartida sets it when the time has run
	/// out, and incorrecta sets it on the fourth mistake.
	/// </summary>
	public bool sonidoFin;
	/// <summary>
	/// Recomputed every frame as correct minus wrong; for example, 3 right and 1 wrong give 2.
	/// </summary>
	public int preguntasAcertadasSeguidas;
	/// <summary>
	/// Loaded from PlayerPrefs in Start and saved back every frame; correcta adds the running
	/// count, so the first three right answers add 1, 2 and 3.
	/// </summary>
	public int preguntasCorrectasTotales;
	public int preguntasInCorrectasTotales;

	/// <summary>
	/// Resets the round counters and flags, then sets difficulty, music and the one active
	/// background for each pair of levels: 0–1 granja with "1", 2–3 bosque with "2", 4–5 playa with
	/// "3", 6–7 montana with "4", 8–9 ciudad with "5". For any other mapa.nivel none of these
	/// blocks runs.
	/// </summary>
	public virtual void Start()
	{
		preguntasCorrectasTotales = PlayerPrefs.GetInt("preguntasCorrectas");
		preguntasAcertadasSeguidas = 0;
		preguntasCorrectas = 0;
		preguntasIncorrectas = 0;
		// Both keys start at 0 here and are raised later by finpartida and publi.
		PlayerPrefs.SetInt("Ranking", 0);
		PlayerPrefs.SetInt("Publicidad", 0);
		botonesPreguntas = true;
		ganar = false;
		sonidoFin = false;
		if (mapa.nivel == 0)
		{
			dificultad = "1";
			// audio is the AudioSource on this GameObject; the level music is stopped again when
			// the round ends.
			audio.clip = sonidoGranja;
			audio.Play();
			fondoGranja.SetActive(true);
			fondoBosque.SetActive(false);
			fondoPlaya.SetActive(false);
			fondoMontana.SetActive(false);
			fondoCiudad.SetActive(false);
		}
		if (mapa.nivel == 1)
		{
			dificultad = "1";
			audio.clip = sonidoGranja;
			audio.Play();
			fondoGranja.SetActive(true);
			fondoBosque.SetActive(false);
			fondoPlaya.SetActive(false);
			fondoMontana.SetActive(false);
			fondoCiudad.SetActive(false);
		}
		if (mapa.nivel == 2)
		{
			dificultad = "2";
			audio.clip = sonidoBosque;
			audio.Play();
			fondoGranja.SetActive(false);
			fondoBosque.SetActive(true);
			fondoPlaya.SetActive(false);
			fondoMontana.SetActive(false);
			fondoCiudad.SetActive(false);
		}
		if (mapa.nivel == 3)
		{
			dificultad = "2";
			audio.clip = sonidoBosque;
			audio.Play();
			fondoGranja.SetActive(false);
			fondoBosque.SetActive(true);
			fondoPlaya.SetActive(false);
			fondoMontana.SetActive(false);
			fondoCiudad.SetActive(false);
		}
		if (mapa.nivel == 4)
		{
			dificultad = "3";
			audio.clip = sonidoPlaya;
			audio.Play();
			fondoGranja.SetActive(false);
			fondoBosque.SetActive(false);
			fondoPlaya.SetActive(true);
			fondoMontana.SetActive(false);
			fondoCiudad.SetActive(false);
		}
		if (mapa.nivel == 5)
		{
			dificultad = "3";
			audio.clip = sonidoPlaya;
			audio.Play();
			fondoGranja.SetActive(false);
			fondoBosque.SetActive(false);
			fondoPlaya.SetActive(true);
			fondoMontana.SetActive(false);
			fondoCiudad.SetActive(false);
		}
		if (mapa.nivel == 6)
		{
			dificultad = "4";
			audio.clip = sonidoMontana;
			audio.Play();
			fondoGranja.SetActive(false);
			fondoBosque.SetActive(false);
			fondoPlaya.SetActive(false);
			fondoMontana.SetActive(true);
			fondoCiudad.SetActive(false);
		}
		if (mapa.nivel == 7)
		{
			dificultad = "4";
			audio.clip = sonidoMontana;
			audio.Play();
			fondoGranja.SetActive(false);
			fondoBosque.SetActive(false);
			fondoPlaya.SetActive(false);
			fondoMontana.SetActive(true);
			fondoCiudad.SetActive(false);
		}
		if (mapa.nivel == 8)
		{
			dificultad = "5";
			audio.clip = sonidoCiudad;
			audio.Play();
			fondoGranja.SetActive(false);
			fondoBosque.SetActive(false);
			fondoPlaya.SetActive(false);
			fondoMontana.SetActive(false);
			fondoCiudad.SetActive(true);
		}
		if (mapa.nivel == 9)
		{
			dificultad = "5";
			audio.clip = sonidoCiudad;
			audio.Play();
			fondoGranja.SetActive(false);
			fondoBosque.SetActive(false);
			fondoPlaya.SetActive(false);
			fondoMontana.SetActive(false);
			fondoCiudad.SetActive(true);
		}
		preguntasCorrectas = 0;
		botonPowerUp1 = false;
		botonPowerUp2 = false;
		botonPowerUp1Usado = false;
		botonPowerUp2Usado = false;
	}

	/// <summary>
	/// Sets the Publicidad key to 1, then to 2 half a second later; both cambiarNivel and
	/// finpartida start it first.
	/// </summary>
	public virtual IEnumerator publi()
	{
		PlayerPrefs.SetInt("Publicidad", 1);
		yield return new WaitForSeconds(0.5f);
		PlayerPrefs.SetInt("Publicidad", 2);
	}

	/// <summary>
	/// Win sequence after the sixth correct answer. It advances mapa.nivel and stores it under
	/// Nivel, so a level 3 round saves 4. It then stops the music, plays the win sound 0.3 s later,
	/// hides the potatoes and question buttons, and shows PantallaGanar after another 0.8 s.
	/// </summary>
	public virtual IEnumerator cambiarNivel()
	{
		StartCoroutine_Auto(publi());
		// Putting tiempo back to 30 keeps Update's timeout check from also starting finpartida.
		cuentaAtras.tiempo = 30;
		sonidoFin = true;
		mapa.nivel++;
		PlayerPrefs.SetInt("Nivel", mapa.nivel);
		ganar = true;
		cuentaAtras.velocidad = 0;
		audio.Stop();
		yield return new WaitForSeconds(0.3f);
		if (sonidoFin)
			sonidoGanar.Play();
		papa1.SetActive(false);
		papa2.SetActive(false);
		papa3.SetActive(false);
		botonesPreguntas = false;
		yield return new WaitForSeconds(0.8f);
		PantallaGanar.SetActive(true);
	}

	/// <summary>
	/// Loss sequence, reached from Update when time is up or from incorrecta on the fourth mistake.
	/// It sets Ranking to 1, stops the music and plays the lose sound when sonidoFin is set. After
	/// 0.3 s it shows the explosion and hides the question buttons, and 0.8 s later it swaps the
	/// explosion for PantallaPerder.
	/// </summary>
	public virtual IEnumerator finpartida()
	{
		StartCoroutine_Auto(publi());
		PlayerPrefs.SetInt("Ranking", 1);
		cuentaAtras.velocidad = 0;
		audio.Stop();
		// This time check has to run before tiempo is reset to 30 below, or a timeout would not be
		// seen here.
		if (!(cuentaAtras.tiempo > 0))
			sonidoFin = true;
		if (sonidoFin)
			sonidoPerder.Play();
		// Raising tiempo above zero stops Update from restarting this coroutine on every frame.
		cuentaAtras.tiempo = 30;
		yield return new WaitForSeconds(0.3f);
		papa1.SetActive(false);
		papa2.SetActive(false);
		papa3.SetActive(false);
		explosion.SetActive(true);
		botonesPreguntas = false;
		yield return new WaitForSeconds(0.8f);
		PantallaPerder.SetActive(true);
		explosion.SetActive(false);
	}

	/// <summary>
	/// Draws one candidate. Random.Range with int arguments excludes the maximum, so indices run
	/// from 1 to 1951. Only the difficulty is read here; Update calls this each frame until the
	/// difficulty matches, and the texts are loaded later by elegirPregunta.
	/// </summary>
	public virtual void buscarPregunta()
	{
		numeroAleatorio = UnityEngine.Random.Range(1, 1952);
		dificultad2 = preguntaspatata.N["preguntas"][numeroAleatorio]["dificultad"];
	}

	/// <summary>
	/// Copies the question and its four answers at numeroAleatorio into the displayed fields across
	/// short waits, then sets elegir so OnGUI draws them. Update starts it on every frame in which
	/// the difficulties match.
	/// </summary>
	public virtual IEnumerator elegirPregunta()
	{
		yield return new WaitForSeconds(0.003f);
		pregunta = preguntaspatata.N["preguntas"][numeroAleatorio]["pregunta"];
		yield return new WaitForSeconds(0.002f);
		resp1 = preguntaspatata.N["preguntas"][numeroAleatorio]["resp1"];
		yield return new WaitForSeconds(0.001f);
		resp2 = preguntaspatata.N["preguntas"][numeroAleatorio]["resp2"];
		yield return new WaitForSeconds(0.001f);
		resp3 = preguntaspatata.N["preguntas"][numeroAleatorio]["resp3"];
		yield return new WaitForSeconds(0.001f);
		resp4 = preguntaspatata.N["preguntas"][numeroAleatorio]["resp4"];
		elegir = true;
	}

	/// <summary>
	/// First power-up: for five seconds it sets cuentaAtras.velocidad to 0.2 and halts both
	/// animations, then restores 1. powerUp1 is hidden at once because the button can be used only
	/// once.
	/// </summary>
	public virtual IEnumerator congelarTiempo()
	{
		congelar.SetActive(true);
		cuentaAtras.velocidad = 0.2f;
		testVelocidad.animacionBarra.speed = 0f;
		cuentaAtras.animacionNumeros.speed = 0f;
		powerUp1.SetActive(false);
		yield return new WaitForSeconds(5);
		congelar.SetActive(false);
		cuentaAtras.velocidad = 1f;
		testVelocidad.animacionBarra.speed = 1f;
		cuentaAtras.animacionNumeros.speed = 1f;
	}

	/// <summary>
	/// Plays the wrong sound and flashes the marker for 0.6 s before counting, so the potato stage
	/// changes after the flash. Mistakes 1 to 3 show papa1 to papa3 in turn; the fourth hides them,
	/// shows the explosion and runs finpartida. The same question stays up, since no new one is
	/// drawn here.
	/// </summary>
	public virtual IEnumerator incorrecta()
	{
		sonidoIncorrecto.Play();
		incorrecto.SetActive(true);
		yield return new WaitForSeconds(0.6f);
		incorrecto.SetActive(false);
		preguntasIncorrectas++;
		// Holds only this round's count, unlike preguntasCorrectasTotales, which carries over
		// between rounds.
		preguntasInCorrectasTotales = preguntasIncorrectas;
		if (preguntasIncorrectas == 1)
		{
			papa1.SetActive(true);
			papa2.SetActive(false);
			papa3.SetActive(false);
		}
		if (preguntasIncorrectas == 2)
		{
			papa1.SetActive(false);
			papa2.SetActive(true);
			papa3.SetActive(false);
		}
		if (preguntasIncorrectas == 3)
		{
			papa1.SetActive(false);
			papa2.SetActive(false);
			papa3.SetActive(true);
		}
		if (preguntasIncorrectas == 4)
		{
			sonidoFin = true;
			papa1.SetActive(false);
			papa2.SetActive(false);
			papa3.SetActive(false);
			explosion.SetActive(true);
			StartCoroutine_Auto(finpartida());
		}
	}

	/// <summary>
	/// Counts the answer and lights one more luz per count up to five. It plays the power-up sound
	/// at 2 and 4, where Update offers the power-ups, and starts cambiarNivel at 6. After 0.05 s it
	/// reshuffles the answer order, draws a new candidate and clears elegir so the GUI hides until
	/// that question loads.
	/// </summary>
	public virtual IEnumerator correcta()
	{
		sonidoCorrecto.Play();
		preguntasCorrectas++;
		preguntasCorrectasTotales += preguntasCorrectas;
		if (preguntasCorrectas == 1)
			luz1.SetActive(true);
		if (preguntasCorrectas == 2)
		{
			sonidoPWobtenido.Play();
			luz2.SetActive(true);
		}
		if (preguntasCorrectas == 3)
			luz3.SetActive(true);
		if (preguntasCorrectas == 4)
		{
			sonidoPWobtenido.Play();
			luz4.SetActive(true);
		}
		if (preguntasCorrectas == 5)
			luz5.SetActive(true);
		if (preguntasCorrectas == 6)
			StartCoroutine_Auto(cambiarNivel());
		yield return new WaitForSeconds(0.05f);
		OrdenAleatorio = UnityEngine.Random.Range(0, 10);
		buscarPregunta();
		elegir = false;
		correcto.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		correcto.SetActive(false);
	}

	/// <summary>
	/// Draws only after a question has loaded. Font sizes scale with screen width through integer
	/// division; for example, 1080 pixels give labels 77 and buttons 54. While botonesPreguntas
	/// holds it shows the question, any offered power-up and four answers; otherwise it shows the
	/// end buttons.
	/// </summary>
	public virtual void OnGUI()
	{
		if (elegir)
		{
			GUI.skin = Skin;
			GUI.skin.label.fontSize = Screen.width / 14;
			GUI.skin.button.fontSize = Screen.width / 20;
			if (botonesPreguntas)
			{
				GUI.Label(new Rect(0.1f * Screen.width * posicionPregunta.x, 0.8f * Screen.height * posicionPregunta.y, 0.2f * Screen.width * tamanoPregunta.x, 0.1f * Screen.height * tamanoPregunta.y), pregunta);
				if (botonPowerUp1 && GUI.Button(new Rect(0.1f * Screen.width * posicionPU1.x, 0.8f * Screen.height * posicionPU1.y, 0.2f * Screen.width * tamanoPU1.x, 0.1f * Screen.height * tamanoPU1.y), string.Empty))
				{
					sonidoPW1.Play();
					botonPowerUp1 = false;
					botonPowerUp1Usado = true;
					StartCoroutine_Auto(congelarTiempo());
				}
				if (botonPowerUp2 && GUI.Button(new Rect(0.1f * Screen.width * posicionPU2.x, 0.8f * Screen.height * posicionPU2.y, 0.2f * Screen.width * tamanoPU2.x, 0.1f * Screen.height * tamanoPU2.y), string.Empty))
				{
					sonidoPW2.Play();
					botonPowerUp2 = false;
					botonPowerUp2Usado = true;
					// Second power-up skips the question: only a new candidate is drawn, and the
					// old texts stay on screen until Update loads a matching one.
					buscarPregunta();
				}
				// resp1 is the right answer in every layout; each branch places it in a different
				// slot and passes that slot with 1 to mostrarFondo, while the other buttons pass
				// 0.
				if (OrdenAleatorio >= 0 && OrdenAleatorio <= 2)
				{
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR1.x, 0.8f * Screen.height * posicionR1.y, 0.2f * Screen.width * tamanoR1.x, 0.1f * Screen.height * tamanoR1.y), resp1))
					{
						StartCoroutine_Auto(correcta());
						StartCoroutine_Auto(mostrarFondo(1, 1));
					}
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR2.x, 0.8f * Screen.height * posicionR2.y, 0.2f * Screen.width * tamanoR2.x, 0.1f * Screen.height * tamanoR2.y), resp2))
					{
						StartCoroutine_Auto(incorrecta());
						StartCoroutine_Auto(mostrarFondo(2, 0));
					}
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR3.x, 0.8f * Screen.height * posicionR3.y, 0.2f * Screen.width * tamanoR3.x, 0.1f * Screen.height * tamanoR3.y), resp3))
					{
						StartCoroutine_Auto(incorrecta());
						StartCoroutine_Auto(mostrarFondo(3, 0));
					}
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR4.x, 0.8f * Screen.height * posicionR4.y, 0.2f * Screen.width * tamanoR4.x, 0.1f * Screen.height * tamanoR4.y), resp4))
					{
						StartCoroutine_Auto(incorrecta());
						StartCoroutine_Auto(mostrarFondo(4, 0));
					}
				}
				else if (OrdenAleatorio >= 3 && OrdenAleatorio <= 5)
				{
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR1.x, 0.8f * Screen.height * posicionR1.y, 0.2f * Screen.width * tamanoR1.x, 0.1f * Screen.height * tamanoR1.y), resp2))
					{
						StartCoroutine_Auto(incorrecta());
						StartCoroutine_Auto(mostrarFondo(1, 0));
					}
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR2.x, 0.8f * Screen.height * posicionR2.y, 0.2f * Screen.width * tamanoR2.x, 0.1f * Screen.height * tamanoR2.y), resp4))
					{
						StartCoroutine_Auto(incorrecta());
						StartCoroutine_Auto(mostrarFondo(2, 0));
					}
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR3.x, 0.8f * Screen.height * posicionR3.y, 0.2f * Screen.width * tamanoR3.x, 0.1f * Screen.height * tamanoR3.y), resp1))
					{
						StartCoroutine_Auto(correcta());
						StartCoroutine_Auto(mostrarFondo(3, 1));
					}
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR4.x, 0.8f * Screen.height * posicionR4.y, 0.2f * Screen.width * tamanoR4.x, 0.1f * Screen.height * tamanoR4.y), resp3))
					{
						StartCoroutine_Auto(incorrecta());
						StartCoroutine_Auto(mostrarFondo(4, 0));
					}
				}
				else if (OrdenAleatorio >= 6 && OrdenAleatorio <= 8)
				{
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR1.x, 0.8f * Screen.height * posicionR1.y, 0.2f * Screen.width * tamanoR1.x, 0.1f * Screen.height * tamanoR1.y), resp3))
					{
						StartCoroutine_Auto(incorrecta());
						StartCoroutine_Auto(mostrarFondo(1, 0));
					}
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR2.x, 0.8f * Screen.height * posicionR2.y, 0.2f * Screen.width * tamanoR2.x, 0.1f * Screen.height * tamanoR2.y), resp2))
					{
						StartCoroutine_Auto(incorrecta());
						StartCoroutine_Auto(mostrarFondo(2, 0));
					}
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR3.x, 0.8f * Screen.height * posicionR3.y, 0.2f * Screen.width * tamanoR3.x, 0.1f * Screen.height * tamanoR3.y), resp4))
					{
						StartCoroutine_Auto(incorrecta());
						StartCoroutine_Auto(mostrarFondo(3, 0));
					}
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR4.x, 0.8f * Screen.height * posicionR4.y, 0.2f * Screen.width * tamanoR4.x, 0.1f * Screen.height * tamanoR4.y), resp1))
					{
						StartCoroutine_Auto(correcta());
						StartCoroutine_Auto(mostrarFondo(4, 1));
					}
				}
				else
				{
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR1.x, 0.8f * Screen.height * posicionR1.y, 0.2f * Screen.width * tamanoR1.x, 0.1f * Screen.height * tamanoR1.y), resp4))
					{
						StartCoroutine_Auto(incorrecta());
						StartCoroutine_Auto(mostrarFondo(1, 0));
					}
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR2.x, 0.8f * Screen.height * posicionR2.y, 0.2f * Screen.width * tamanoR2.x, 0.1f * Screen.height * tamanoR2.y), resp1))
					{
						StartCoroutine_Auto(correcta());
						StartCoroutine_Auto(mostrarFondo(2, 1));
					}
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR3.x, 0.8f * Screen.height * posicionR3.y, 0.2f * Screen.width * tamanoR3.x, 0.1f * Screen.height * tamanoR3.y), resp2))
					{
						StartCoroutine_Auto(incorrecta());
						StartCoroutine_Auto(mostrarFondo(3, 0));
					}
					if (GUI.Button(new Rect(0.1f * Screen.width * posicionR4.x, 0.8f * Screen.height * posicionR4.y, 0.2f * Screen.width * tamanoR4.x, 0.1f * Screen.height * tamanoR4.y), resp3))
					{
						StartCoroutine_Auto(incorrecta());
						StartCoroutine_Auto(mostrarFondo(4, 0));
					}
				}
			}
			else
			{
				// Both end buttons load scene index 2; the win button appears only when ganar is
				// set, and the lose button appears in either case.
				if (ganar)
					if (GUI.Button(new Rect(0.1f * Screen.width * PosicionBotonGanar.x, 0.8f * Screen.height * PosicionBotonGanar.y, 0.2f * Screen.width * TamanoBotonGanar.x, 0.1f * Screen.height * TamanoBotonGanar.y), string.Empty))
						Application.LoadLevel(2);
				if (GUI.Button(new Rect(0.1f * Screen.width * PosicionBotonPerder.x, 0.8f * Screen.height * PosicionBotonPerder.y, 0.2f * Screen.width * TamanoBotonPerder.x, 0.1f * Screen.height * TamanoBotonPerder.y), string.Empty))
					Application.LoadLevel(2);
			}
		}
	}

	/// <summary>
	/// Flashes the right or wrong highlight for 0.3 s: n is the slot from 1 to 4 and c is 1 for
	/// correct or 0 for wrong. Slot 2 lights the Respuesta3 objects and slot 3 lights the
	/// Respuesta2 objects.
	/// </summary>
	public virtual IEnumerator mostrarFondo(int n, int c)
	{
		if (n == 1 && c == 1)
		{
			Respuesta1Correcta.SetActive(true);
			yield return new WaitForSeconds(0.3f);
			Respuesta1Correcta.SetActive(false);
		}
		if (n == 1 && c == 0)
		{
			Respuesta1inCorrecta.SetActive(true);
			yield return new WaitForSeconds(0.3f);
			Respuesta1inCorrecta.SetActive(false);
		}
		if (n == 2 && c == 1)
		{
			Respuesta3Correcta.SetActive(true);
			yield return new WaitForSeconds(0.3f);
			Respuesta3Correcta.SetActive(false);
		}
		if (n == 2 && c == 0)
		{
			Respuesta3inCorrecta.SetActive(true);
			yield return new WaitForSeconds(0.3f);
			Respuesta3inCorrecta.SetActive(false);
		}
		if (n == 3 && c == 1)
		{
			Respuesta2Correcta.SetActive(true);
			yield return new WaitForSeconds(0.3f);
			Respuesta2Correcta.SetActive(false);
		}
		if (n == 3 && c == 0)
		{
			Respuesta2inCorrecta.SetActive(true);
			yield return new WaitForSeconds(0.3f);
			Respuesta2inCorrecta.SetActive(false);
		}
		if (n == 4 && c == 1)
		{
			Respuesta4Correcta.SetActive(true);
			yield return new WaitForSeconds(0.3f);
			Respuesta4Correcta.SetActive(false);
		}
		if (n == 4 && c == 0)
		{
			Respuesta4inCorrecta.SetActive(true);
			yield return new WaitForSeconds(0.3f);
			Respuesta4inCorrecta.SetActive(false);
		}
	}

	/// <summary>
	/// Runs every frame. It saves the counters to PlayerPrefs, ends the round when tiempo is zero
	/// or less, advances the question search, and offers each power-up when the correct count is
	/// exactly 2 or 4 and that power-up has not been used.
	/// </summary>
	public virtual void Update()
	{
		preguntasAcertadasSeguidas = preguntasCorrectas - preguntasIncorrectas;
		PlayerPrefs.SetInt("preguntasAcertadasSeguidas", preguntasAcertadasSeguidas);
		PlayerPrefs.SetInt("preguntasCorrectas", preguntasCorrectasTotales);
		// tiempo is clamped to 0 before finpartida starts; finpartida then sets it to 30, so this
		// fires once per timeout.
		if (!(cuentaAtras.tiempo > 0))
		{
			cuentaAtras.tiempo = 0;
			StartCoroutine_Auto(finpartida());
		}
		// Each frame either loads the matching candidate or tries one new index, so a rare
		// difficulty can take several frames to find.
		if (dificultad == dificultad2)
			StartCoroutine_Auto(elegirPregunta());
		else if (dificultad != dificultad2)
			buscarPregunta();
		if (preguntasCorrectas == 2 && !botonPowerUp1Usado)
		{
			powerUp1.SetActive(true);
			botonPowerUp1 = true;
		}
		if (preguntasCorrectas == 4 && !botonPowerUp2Usado)
		{
			powerUp2.SetActive(true);
			botonPowerUp2 = true;
		}
	}

	public virtual void Main()
	{
	}
}
