/*
 * Runs the table for a 40-card capture game whose cards are children of this object, named "1" to
 * "40". Shuffling swaps those names, so looking up the name uscite+1 gives the next card of the
 * shuffled deck. daicarte and the per-seat deal methods put three cards in each hand, and
 * generabriscola lays four cards into bucket, the table. After a card is played into lastdropped,
 * checkpresa and cercapresa look for a capture, and resetscopabucket hands the taken cards to the
 * capturer and passes the turn. Update redeals or closes the hand once every hand counter is zero,
 * and the Stop methods and rigeneracarte reset the shared state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using SA.Common.Pattern;

public class gestionemazzocartebriscola : MonoBehaviour
{

	public GameObject FxScopa;
	public GameObject card;
	public GameObject paneleffect;
	public cercafigli cf;
	public SavedGamesExample sge;
	public RTM_Game_Example rge;
	public PlayServiceExample pse;
	/// <summary>
	/// Table slots. generabriscola fills 0 to 3, findTarget returns the position of the first empty
	/// slot, and a capture nulls the slots it takes. Start and both Stop methods size it to ten.
	/// </summary>
	public GameObject[] bucket;
	/// <summary>
	/// Scratch list filled by cercapresa with the table cards worth less than the played card,
	/// packed from index 0. Every combination is tried over these slots in index order.
	/// </summary>
	public GameObject[] tempbucet;
	/// <summary>
	/// Each seat's three hand slots. A deal fills the first null slot; tuttep and checkcartep read
	/// them.
	/// </summary>
	public GameObject []cartep1;
	public GameObject []cartep2;
	public GameObject []cartep3;
	public GameObject []cartep4;
	public GameObject []presedap1;
	public GameObject []presedap2;
	public GameObject []presedap3;
	public GameObject []presedap4;
	/// <summary>
	/// Table positions indexed like bucket. generabriscola sends cards to entries 0 to 3, and
	/// findTarget returns the entry matching the first empty bucket slot.
	/// </summary>
	public GameObject []briscolapos;
	/// <summary>
	/// Filled by trovacarteuguali with table cards of the same value as lastdropped, packed from
	/// index 0. Only its first four slots are cleared before each search.
	/// </summary>
	public GameObject []carteuguali;
	/// <summary>
	/// The cards chosen for a capture, handed to resetscopabucket. It is reallocated at the exact
	/// size of each capture, so its Length is the number of cards taken.
	/// </summary>
	public GameObject []cartevinte;
	public GameObject albero;
	public GameObject alberovuoto;
	public GameObject ultimacarta;
	/// <summary>
	/// The card just played. checkpresa compares the table against its value, and resetscopabucket
	/// moves it to the capturing player together with cartevinte.
	/// </summary>
	public GameObject lastdropped;
	public GameObject panelgame;
	public GameObject mazzofinto;
	public GameObject pp2;
	public GameObject pp4;
	public GameObject cartabutton;
	public GameObject robot;
	public GameObject myplayer;
	public GameObject p1,p2,p3,p4;
	public GameObject cartavincente;
	public GameObject obj1,obj2,temp;
	public GameObject gestpart;
	public GameObject p1_c1,p1_c2,p1_c3,p2_c1,p2_c2,p2_c3,p3_c1,p3_c2,p3_c3,p4_c1,p4_c2,p4_c3,briscola;
	public GameObject targetp1,targetp2,targetp3,targetp4;
	public GameObject panelresult,panelresult2,panelresult3,panelresult2p,panelresult4p,panelmulti;
	public int premiopartita=0;
	/// <summary>
	/// Match kind. StartGame_2_Online sets 3 and the Stop methods set -1. sceglivincente groups 0,
	/// 1 and 2 against every other value, and resetscopabucket picks a different clip index for
	/// player 3 when it is 0.
	/// </summary>
	public int tipopartita;
	/// <summary>
	/// Play counter. Update redeals only when it is a multiple of 6 (two players) or 12 (four
	/// players), sceglivincente waits for it to reach 2 or 4, and CallTimer puts it back to 0.
	/// </summary>
	public int lanciate;
	public int indexbriscola;
	public int numplayer;
	/// <summary>
	/// Seat number, 1 to 4, that daicarte serves first. It is set together with turno wherever the
	/// turn passes.
	/// </summary>
	public int vincente=1;
	/// <summary>
	/// Shared loop counter written by daicarte's deal loops and by indexmaxbuket, so its value
	/// carries no meaning between calls.
	/// </summary>
	public int i;
	public int prima;
	public int seconda;
	public int mischiate;
	/// <summary>
	/// Count of cards created by rigeneracarte through AddInit. StartGame_2_Online starts only when
	/// it equals 40.
	/// </summary>
	public int inizializzate;
	/// <summary>
	/// Cards drawn from the deck so far. The next card dealt is the child named uscite+1, so 40
	/// means the deck is used up.
	/// </summary>
	public int uscite;
	public int numerocarte;
	/// <summary>
	/// Cards dealt into each hand this round. A deal raises it up to 3, and Update reads all four
	/// at zero as an empty table of hands.
	/// </summary>
	public int possedutep1=0;
	public int possedutep2=0;
	public int possedutep3=0;
	public int possedutep4=0;
	/// <summary>
	/// Seat whose turn it is. With two players it swaps between 1 and 3; with four it goes 1, 2, 3,
	/// 4 and wraps back to 1.
	/// </summary>
	public int turno;
	/// <summary>
	/// Seat kind, indexed by seat number minus one. The deal methods serve only seats whose value
	/// is 1 or 2.
	/// </summary>
	public int []playertype;
	/// <summary>
	/// Seat of the last capture. When the deck and hands are exhausted, Update parents every card
	/// still in bucket to that seat.
	/// </summary>
	public int ultimamano;
	public int counterloop=0;
	/// <summary>
	/// One row per player with nine columns. checkmultimachwinner counts the cells holding 1 in
	/// each row.
	/// </summary>
	public int[,] multimatch = new int[4, 9];
	public int countmatch=0;

	public int x, y, z, k,numeroperm;
	public int orotrovato;
	/// <summary>
	/// Count of non-null cards: of bucket in checkpresa, then of tempbucet in cercapresa, where it
	/// chooses the branch to run.
	/// </summary>
	public int countindexbucet=0;
	public int val1,val2;

	public gestoreads gads;
	public string daticomb;

	/// <summary>
	/// CallTimer adds one frame's delta per call and compares the total with timerMax. Start sets
	/// the first wait to three seconds, and every expiry lowers timerMax to one second.
	/// </summary>
	public float timer = 0.0f;
	public float timerMax = 1.0f;

	/// <summary>
	/// Set by Update when all hands are empty. It is cleared only when the play count also passes
	/// the multiple check, so the redeal or end-of-deck step runs once per empty round.
	/// </summary>
	public bool lanciabili=false;
	public bool timerActive = false;
	public bool gameinit = false;
	public bool libero=false;
	public bool timerEnd = false;
	public bool finito=false;
	public bool soundeffect = false;
	public bool giocofermo=false;
	public bool giococoppia=false;
	public bool multimatch1;
	public bool multimatch2;
	public	turntimer tt;
	public UILabel numerocartelabel;
	//audio
	public AudioClip[] ita;
	public AudioClip[] eng;

	// Use this for initialization
	void Start ()
	{ myplayer = p1;
		// Hands, per-player capture arrays and the table are allocated here. StopGame and
		// StopNormalGame reallocate the same sizes, so any size change must be made in all three
		// places.
		playertype = new int[4];

		// Players and their targets are found by scene object name. If an object is missing, the
		// field stays null and the first later use throws.
		p1 = GameObject.Find ("Player1");
		p2 = GameObject.Find ("Player2");
		p3 = GameObject.Find ("Player3");
		p4 = GameObject.Find ("Player4");


		targetp1 = GameObject.Find ("targetp1");
		targetp2 = GameObject.Find ("targetp2");
		targetp3 = GameObject.Find ("targetp3");
		targetp4 = GameObject.Find ("targetp4");

		cartep1 = new GameObject[3];
		cartep2 = new GameObject[3];
		cartep3 = new GameObject[3];
		cartep4 = new GameObject[3];

		presedap1 = new GameObject[40];
		presedap2 = new GameObject[40];
		presedap3 = new GameObject[40];
		presedap4 = new GameObject[40];

		bucket = new GameObject[10];
		tempbucet = new GameObject[10];
		possedutep1 = 0;
		possedutep2 = 0;
		possedutep3 = 0;
		possedutep4 = 0;
		ResetMultiMatch ();
		timer = 0.0f;
		timerEnd = false;
		timerActive = false;
		// The first CallTimer wait lasts three seconds; each expiry then shortens it to one
		// second.
		timerMax = 3.0f;
	}
	/// <summary>
	/// Zeroes the first four cells of each of the four rows. Start and both Stop methods call it
	/// when a game begins or ends.
	/// </summary>
	public void ResetMultiMatch(){
		multimatch [0, 0] = 0;
		multimatch [0, 1] = 0;
		multimatch [0, 2] = 0;
		multimatch [0, 3] = 0;
		multimatch [1, 0] = 0;
		multimatch [1, 1] = 0;
		multimatch [1, 2] = 0;
		multimatch [1, 3] = 0;
		multimatch [2, 0] = 0;
		multimatch [2, 1] = 0;
		multimatch [2, 2] = 0;
		multimatch [2, 3] = 0;
		multimatch [3, 0] = 0;
		multimatch [3, 1] = 0;
		multimatch [3, 2] = 0;
		multimatch [3, 3] = 0;
	}

	/// <summary>
	/// Scans rows 0 to 3 and returns the first row whose count of cells equal to 1, across columns
	/// 0 to 8, reaches valueforwin. It returns -1 if no row reaches it. Setting p to 4 ends the
	/// outer loop once a winner is found. Example: with valueforwin 2, row 1 holding two 1s and row
	/// 2 holding three, the result is 1 because row 1 is reached first.
	/// </summary>
	public int checkmultimachwinner(int valueforwin){
		int numwin = -1;
		for (int p= 0; p <= 3; p++) {
			int countw = 0;
			for (int s = 0; s <= 8; s++) {
				if (multimatch [p, s] == 1) {
					countw++;
				}
			}
			if (countw >= valueforwin) {
				numwin = p;
				p = 4;
			}
		}
		return numwin;
	}
	/// <summary>
	/// Acts only once all 40 cards exist (inizializzate == 40). Seats 1 and 3 get type 1 and seats
	/// 2 and 4 get type 0, so the deal methods skip seats 2 and 4. posizionacarte then gathers,
	/// shuffles and deals the deck, and the multiplayer panel closes.
	/// </summary>
	public void StartGame_2_Online(){
		if (inizializzate == 40) {
			numplayer = 2;
			turno=1;
			playertype[0] = 1;
			playertype[1] = 0;
			playertype [2] = 1;
			playertype [3] = 0;
			tipopartita = 3;
			posizionacarte();
			panelmulti.SetActive (false);
		}
	}

	/// <summary>
	/// Checked every frame to decide what happens when the hands run out. If cards remain in the
	/// deck, a new round is dealt. If the deck is used up, the leftover table cards go to the last
	/// capturer and the result panel opens.
	/// </summary>
	void Update ()
	{
		// All four counters at zero means no hand holds a card. Seats whose type makes the deal
		// methods skip them keep a counter of zero, so they never block this test.
		if (possedutep1 == 0 && possedutep2 == 0 && possedutep3 == 0 && possedutep4 == 0) {
			lanciabili = true;
		}

		if (numplayer == 2) {
			// The play count must also be a multiple of 6, and 0 qualifies after CallTimer resets
			// it. lanciabili is cleared first so this block runs once per empty round.
			if (lanciabili && lanciate % 6 == 0) {
				lanciabili = false;
				// With two players only seats 1 and 3 are checked. Cards left in the deck start a
				// new round; otherwise the hand is over.
				if (uscite < 40 && possedutep1 == 0 && possedutep3 == 0) {
					daicarte ();
				} else if (possedutep1 == 0 && possedutep3 == 0) {
					// Every card still on the table is parented to the last capturer. In this mode
					// only seats 1 and 3 can be that player.
					for (int w = 0; w < bucket.Length; w++) {
						if (ultimamano == 1) {
							if (bucket [w] != null) {
								bucket [w].transform.parent = p1.transform;
							}
						}
						if (ultimamano == 3) {
							if (bucket [w] != null) {
								bucket [w].transform.parent = p3.transform;
							}
						}
					}
					// Invoke finds the method by its name string two seconds later, so renaming
					// ActivePanelResult2P means changing this string as well.
					Invoke ("ActivePanelResult2P", 2.0f);

				}
			}

		} else {
			// The same flow for four players. Here the play count must be a multiple of 12, and
			// all four hands must be empty.
			if (lanciabili && lanciate % 12 == 0) {
				lanciabili = false;
				if (uscite < 40 && possedutep1 == 0 && possedutep2 == 0 && possedutep3 == 0 && possedutep4 == 0) {
					
					daicarte ();
				} else if (possedutep1 == 0 && possedutep2 == 0 && possedutep3 == 0 && possedutep4 == 0) {
					for (int w = 0; w < bucket.Length; w++) {
						if (ultimamano == 1) {
							if (bucket [w] != null) {
								bucket [w].transform.parent = p1.transform;
							}
						}
						if (ultimamano == 2) {
							if (bucket [w] != null) {
								bucket [w].transform.parent = p2.transform;
							}
						}
						if (ultimamano == 3) {
							if (bucket [w] != null) {
								bucket [w].transform.parent = p3.transform;
							}
						}
						if (ultimamano == 4) {
							if (bucket [w] != null) {
								bucket [w].transform.parent = p4.transform;
							}
						}
					}
					// As with two players, the string must match the method name
					// ActivePanelResult4P.
					Invoke ("ActivePanelResult4P", 2.0f);
				}
			}
				
		}

	}
	public void ActivePanelResult2P()
	{
		panelresult2p.SetActive (true);
	}
	public void ActivePanelResult4P()
	{
		panelresult4p.SetActive (true);
	}
	/// <summary>
	/// Adds one frame's Time.deltaTime per call, so it measures real time only when called every
	/// frame; timerEnd set to true freezes it. On expiry lanciate returns to 0, which lets Update's
	/// multiple-of-6 or multiple-of-12 check pass on the next frame, and timerMax drops to one
	/// second.
	/// </summary>
	public void CallTimer()
	{
		if (timerEnd == false) {
			timer += Time.deltaTime;
			if (timer >= timerMax) {
				lanciate = 0;
				timer = 0;
				timerMax = 1.0f;
				timerActive = false;
			}
		}
	}
	/// <summary>
	/// Returns the last bucket slot holding obj, or -1 if none does. The scan does not stop at the
	/// first match, so a card present twice reports the higher index.
	/// </summary>
	public int findindexcard(GameObject obj)
	{
		int k=-1;
		for (int i = 0; i <bucket.Length; i++) {
			if (bucket [i] == obj) {
				k = i;
			}

		}
		return k;
	}

	/// <summary>
	/// Applies a capture for the seat in turno. lastdropped and every card in cartevinte are
	/// parented to that seat, aimed at it and marked presa, and their bucket slots are nulled. If
	/// the table is then empty, that seat's scopa count rises and the effect and voice clip play;
	/// the extra condition differs for each seat. Finally turno and vincente pass to the next seat.
	/// lastdropped must be in bucket, because its index is used without a -1 check.
	/// </summary>
	public void resetscopabucket(int caso,GameObject[] cartevinte)
	{
		// tempbucet is emptied here; the chosen cards are already held by cartevinte, so none of
		// them are lost.
		for (int l = 0; l < tempbucet.Length; l++) {
			tempbucet [l] = null;
		}
		if (turno == 1) {
			ultimamano = 1; 
			lastdropped.GetComponent<movetotargetbriscola> ().presa = true;
			lastdropped.GetComponent<movetotargetbriscola> ().movenabled = true;
			lastdropped.transform.parent = p1.transform;
			lastdropped.GetComponent<movetotargetbriscola> ().target = p1.transform;
			bucket [findindexcard (lastdropped)] = null;
			libero = true;

			for (int m = 0; m < cartevinte.Length; m++) {
				cartevinte [m].transform.parent = p1.transform;
				cartevinte [m].GetComponent<movetotargetbriscola> ().presa = true;
				cartevinte [m].GetComponent<movetotargetbriscola> ().target = p1.transform;
				cartevinte [m].GetComponent<movetotargetbriscola> ().movenabled = true;
				// A card that is no longer on the table returns -1 and is skipped. lastdropped is
				// one such case: checkpresa lists it in cartevinte after its slot was nulled
				// above.
				int indice = findindexcard (cartevinte [m]);
				if (indice != -1) {
					bucket [indice] = null;
				}
			}
			// An empty table counts as a scopa for seat 1 unless lanciate is exactly 36.
			int bc = Counttempbucet (bucket);
			if (bc == 0 && lanciate!=36) {
				p1.GetComponent<playerbriscola> ().scopa++;
				GameObject clone = Instantiate (FxScopa, FxScopa.transform.position, FxScopa.transform.rotation);
				clone.transform.parent = paneleffect.transform;
				clone.transform.localScale = new Vector3 (30, 30, 30);

			if (Localization.language == "Italian") {
				// The clip index is turno minus one, so seat 1 plays ita[0] or eng[0].
				gameObject.GetComponent<AudioSource> ().clip = ita [turno - 1];
			} else {
				gameObject.GetComponent<AudioSource> ().clip = eng [turno - 1];
			}
			gameObject.GetComponent<AudioSource> ().Play ();	
				clone.SetActive (true);
			}

			libero = true;
			// The turn passes after a capture. With two players seats 1 and 3 swap; with four
			// players it goes to turno+1 and wraps from 4 to 1. vincente follows so the next deal
			// starts at that seat.
			if (numplayer == 2) {
				if (turno == 3) {
					turno = 1;
					vincente = 1;
				} else {
					turno = 3;
					vincente = 3;
				}
			} else if (numplayer == 4) {
				if (turno == 4) {
					turno = 1;
					vincente = 1;
				} else {
					turno = turno + 1;
					vincente = turno;
				}
			}
		}

		else if (turno == 2) {
			ultimamano = 2; 
			lastdropped.GetComponent<movetotargetbriscola> ().presa = true;
			lastdropped.GetComponent<movetotargetbriscola> ().movenabled = true;
			lastdropped.transform.parent = p2.transform;
			lastdropped.GetComponent<movetotargetbriscola> ().target = p2.transform;
			bucket [findindexcard (lastdropped)] = null;
			libero = true;

			for (int m = 0; m < cartevinte.Length; m++) {
				cartevinte [m].transform.parent = p2.transform;
				cartevinte [m].GetComponent<movetotargetbriscola> ().presa = true;
				cartevinte [m].GetComponent<movetotargetbriscola> ().target = p2.transform;
				cartevinte [m].GetComponent<movetotargetbriscola> ().movenabled = true;
				int indice = findindexcard (cartevinte [m]);
				if (indice != -1) {
					bucket [indice] = null;
				}
			}
			int bc = Counttempbucet (bucket);
			// For seat 2 an empty table scores while cards remain in the deck. Once the deck is
			// used up, it scores only if every hand counter is nonzero.
			if (bc == 0) {
				if (uscite < 40) {
					p2.GetComponent<playerbriscola> ().scopa++;
				
					GameObject clone = Instantiate (FxScopa, FxScopa.transform.position, FxScopa.transform.rotation);
					clone.transform.parent = paneleffect.transform;
					clone.transform.localScale = new Vector3 (30, 30, 30);
					if (Localization.language == "Italian") {
						gameObject.GetComponent<AudioSource> ().clip = ita [turno - 1];
					} else {
						gameObject.GetComponent<AudioSource> ().clip = eng [turno - 1];
					}
					gameObject.GetComponent<AudioSource> ().Play ();	
					
					clone.SetActive (true);

				} else if (uscite == 40 && possedutep1 != 0 && possedutep2 != 0 && possedutep3 != 0 && possedutep4 != 0) {
					p2.GetComponent<playerbriscola> ().scopa++;
					GameObject clone = Instantiate (FxScopa, FxScopa.transform.position, FxScopa.transform.rotation);
					clone.transform.parent = paneleffect.transform;
					clone.transform.localScale = new Vector3 (30, 30, 30);
					if (Localization.language == "Italian") {
						gameObject.GetComponent<AudioSource> ().clip = ita [turno - 1];
					} else {
						gameObject.GetComponent<AudioSource> ().clip = eng [turno - 1];
					}
					gameObject.GetComponent<AudioSource> ().Play ();	

					clone.SetActive (true);
				}
			}
			libero = true;
			if (numplayer == 2) {
				if (turno == 3) {
					turno = 1;
					vincente = 1;
				} else {
					turno = 3;
					vincente = 3;
				}
			} else if (numplayer == 4) {
				if (turno == 4) {
					turno = 1;
					vincente = 1;
				} else {
					turno = turno + 1;
					vincente = turno;
				}
			}
		}

		else if (turno == 3) {
			ultimamano = 3; 
			lastdropped.GetComponent<movetotargetbriscola> ().presa = true;
			lastdropped.GetComponent<movetotargetbriscola> ().movenabled = true;
			lastdropped.transform.parent = p3.transform;
			lastdropped.GetComponent<movetotargetbriscola> ().target = p3.transform;
			bucket [findindexcard (lastdropped)] = null;
			libero = true;
			for (int m = 0; m < cartevinte.Length; m++) {
				cartevinte [m].transform.parent = p3.transform;
				cartevinte [m].GetComponent<movetotargetbriscola> ().presa = true;
				cartevinte [m].GetComponent<movetotargetbriscola> ().target = p3.transform;
				cartevinte [m].GetComponent<movetotargetbriscola> ().movenabled = true;
				int indice = findindexcard (cartevinte [m]);
				if (indice != -1) {
					bucket [indice] = null;
				}
			}

			int bc = Counttempbucet (bucket);
			// Seat 3 uses the same test as seat 1: an empty table, with lanciate not equal to 36.
			if (bc == 0 && lanciate != 36) {
				p3.GetComponent<playerbriscola> ().scopa++;
				GameObject clone = Instantiate (FxScopa, FxScopa.transform.position, FxScopa.transform.rotation);
				clone.transform.parent = paneleffect.transform;
				clone.transform.localScale = new Vector3 (30, 30, 30);
				// With tipopartita 0, seat 3 plays index turno-2, which is 1, the same clip seat 2
				// uses. Otherwise it plays index 2.
				if (tipopartita == 0) {
					if (Localization.language == "Italian") {
						gameObject.GetComponent<AudioSource> ().clip = ita [turno - 2];
					} else {
						gameObject.GetComponent<AudioSource> ().clip = eng [turno - 2];
					}
				} else {
					if (Localization.language == "Italian") {
						gameObject.GetComponent<AudioSource> ().clip = ita [turno - 1];
					} else {
						gameObject.GetComponent<AudioSource> ().clip = eng [turno - 1];
					}
				}
				gameObject.GetComponent<AudioSource> ().Play ();
				clone.SetActive (true);
			}
			if (numplayer == 2) {
				if (turno == 3) {
					turno = 1;
					vincente = 1;
				} else {
					turno = 3;
					vincente = 3;
				}
			} else if (numplayer == 4) {
				if (turno == 4) {
					turno = 1;
					vincente = 1;
				} else {
					turno = turno + 1;
					vincente = turno;
				}
			}
		}

		else if (turno == 4) {
			ultimamano = 4; 
			lastdropped.GetComponent<movetotargetbriscola> ().presa = true;
			lastdropped.GetComponent<movetotargetbriscola> ().movenabled = true;
			lastdropped.transform.parent = p4.transform;
			lastdropped.GetComponent<movetotargetbriscola> ().target = p4.transform;
			bucket [findindexcard (lastdropped)] = null;
			libero = true;
			for (int m = 0; m < cartevinte.Length; m++) {
				cartevinte [m].transform.parent = p4.transform;
				cartevinte [m].GetComponent<movetotargetbriscola> ().presa = true;
				cartevinte [m].GetComponent<movetotargetbriscola> ().target = p4.transform;
				cartevinte [m].GetComponent<movetotargetbriscola> ().movenabled = true;
				int indice = findindexcard (cartevinte [m]);
				if (indice != -1) {
					bucket [indice] = null;
				}
			}

			int bc = Counttempbucet (bucket);
			// Seat 4 scores on an empty table only while cards remain in the deck.
			if (bc == 0 && uscite < 40) {
				p4.GetComponent<playerbriscola> ().scopa++;
				GameObject clone = Instantiate (FxScopa, FxScopa.transform.position, FxScopa.transform.rotation);
				clone.transform.parent = paneleffect.transform;
				clone.transform.localScale = new Vector3 (30, 30, 30);
				if (Localization.language == "Italian") {
					gameObject.GetComponent<AudioSource> ().clip = ita [turno - 1];
				} else {
					gameObject.GetComponent<AudioSource> ().clip = eng [turno - 1];
				}
				gameObject.GetComponent<AudioSource> ().Play ();
				clone.SetActive (true);
			}
			if (numplayer == 2) {
				if (turno == 3) {
					turno = 1;
					vincente = 1;
				} else {
					turno = 3;
					vincente = 3;
				}
			} else if (numplayer == 4) {
				if (turno == 4) {
					turno = 1;
					vincente = 1;
				} else {
					turno = turno + 1;
					vincente = turno;
				}
			}
		}
	}
	/// <summary>
	/// Abandons the current match. Hands, captures and table are reallocated, each player object
	/// gets RimettiCarte, and the local player loses coins and gains a loss. Only when tipopartita
	/// is 3 does it also clear rge.gameinit and leave the real-time room, before tipopartita
	/// becomes -1.
	/// </summary>
	public void StopGame()
	{ 		gameinit = false;
		giocofermo = true;
		cartep1 = new GameObject[3];
		cartep2 = new GameObject[3];
		cartep3 = new GameObject[3];
		cartep4 = new GameObject[3];

		presedap1 = new GameObject[40];
		presedap2 = new GameObject[40];
		presedap3 = new GameObject[40];
		presedap4 = new GameObject[40];

		// After a stop the table arrays go back to ten slots, as in Start; findTarget reads up to
		// index 9.
		bucket = new GameObject[10];
		tempbucet = new GameObject[10];
		possedutep1 = 0;
		possedutep2 = 0;
		possedutep3 = 0;
		possedutep4 = 0;

		// SendMessage finds RimettiCarte by name at run time, so the compiler will not catch a
		// rename of that method.
		p1.SendMessage("RimettiCarte");
		p2.SendMessage("RimettiCarte");
		p3.SendMessage("RimettiCarte");
		p4.SendMessage("RimettiCarte");
		// Coins drop by p1's actualbet and the loss counter rises on myplayer, before myplayer is
		// set back to p1 below.
		myplayer.GetComponent<playerbriscola> ().monete -= p1.GetComponent<playerbriscola> ().actualbet;
		myplayer.GetComponent<playerbriscola> ().perse++;
		if (tipopartita == 3) {
		
			rge.gameinit = false;
			Singleton<GooglePlayRTM>.Instance.LeaveRoom ();

		}
		tipopartita = -1;
		myplayer = p1;
		ResetMultiMatch ();
		gameinit = false;
	}
	/// <summary>
	/// Performs the same reset as StopGame without charging the bet or counting a loss. It leaves
	/// the real-time room whenever the GooglePlayRTM singleton instance is non-null, and it always
	/// clears rge.gameinit.
	/// </summary>
	public void StopNormalGame()
	{
		gameinit = false;
		cartep1 = new GameObject[3];
		cartep2 = new GameObject[3];
		cartep3 = new GameObject[3];
		cartep4 = new GameObject[3];

		presedap1 = new GameObject[40];
		presedap2 = new GameObject[40];
		presedap3 = new GameObject[40];
		presedap4 = new GameObject[40];

		bucket = new GameObject[10];
		tempbucet = new GameObject[10];
		possedutep1 = 0;
		possedutep2 = 0;
		possedutep3 = 0;
		possedutep4 = 0;

		p1.SendMessage("RimettiCarte");
		p2.SendMessage("RimettiCarte");
		p3.SendMessage("RimettiCarte");
		p4.SendMessage("RimettiCarte");
		if (SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance != null) {
			SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.LeaveRoom ();
		}
		rge.gameinit = false;
		tipopartita = -1;
		myplayer = p1;
		ResetMultiMatch ();
		gameinit = false;
	}

	/// <summary>
	/// Called once for each card that rigeneracarte clones, so the count reaches 40 for a full
	/// deck.
	/// </summary>
	public void AddInit()
	{
		inizializzate++;
	}

	/// <summary>
	/// Searches every Transform under this object, inactive ones included, and returns the first
	/// whose name matches exactly, or null. Lookups by card number depend on this: after a shuffle
	/// the names sit on different objects, so GetChild("7") returns whichever object now carries
	/// that name.
	/// </summary>
	public GameObject GetChild (string name)
	{
		Component[] allTransforms;
		allTransforms = this.GetComponentsInChildren(typeof(Transform), true);
		foreach (Transform child in allTransforms)
		{
			if(child.gameObject.name == name)
			{
				
				return child.gameObject;
			}
		}
		return null;
	}
	/// <summary>
	/// Counts carta components on this object and its children, inactive ones included. Both
	/// branches return that count, which is zero when there are none.
	/// </summary>
	public int CountChild() 
	{
		Component[] allTransforms;
		allTransforms = this.GetComponentsInChildren(typeof(carta), true);
		int i=0;
		foreach (carta child in allTransforms)
		{
			i++;
		}
		if (i > 0) {
			return i;
		}
		else
			return 0;
	}

	/// <summary>
	/// Shuffles by swapping names, not by moving objects. Over 121 passes (0 to 120 in the shared
	/// field mischiate) it picks two numbers from 1 to 40, because Random.Range excludes its int
	/// upper bound. It looks both cards up, halts their movement and exchanges their names. Equal
	/// picks swap a name with itself and change nothing. Every name from 1 to 40 must exist, or
	/// GetChild returns null and the next line throws.
	/// </summary>
	public void mischiamazzobriscola()
	{

		for (mischiate = 0; mischiate <= 120; mischiate++) {
			prima = Random.Range (1, 41);
			seconda = Random.Range (1, 41);
			obj1 = GetChild(prima.ToString());
			obj2 = GetChild(seconda.ToString());
			obj1.GetComponent<movetotargetbriscola>().target = null;
			obj2.GetComponent<movetotargetbriscola>().target = null;
			obj1.GetComponent<movetotargetbriscola>().movenabled = false;
			obj2.GetComponent<movetotargetbriscola>().movenabled = false;
			string nome = obj1.name;
			obj1.name = obj2.name;
			obj2.name = nome;
		}
	}

	/// <summary>
	/// Brings every face-up card (scoperta 1) back to the deck position, halts it and turns it over
	/// with giracarta, then shuffles and deals. The order matters: dealing reads the names that the
	/// shuffle has just rearranged.
	/// </summary>
	public void posizionacarte()
	{
		for (int z = 1; z <= 40; z++) {

			temp = GetChild (z.ToString ());
			if (temp.GetComponent<carta> ().scoperta == 1) {
				temp.transform.position = this.gameObject.transform.position;
				temp.GetComponent<movetotargetbriscola> ().target = null;
				temp.GetComponent<movetotargetbriscola> ().movenabled = false;
				temp.GetComponent<carta> ().attiva = 0;
				temp.GetComponent<carta> ().giracarta ();
			}
		}
		mischiamazzobriscola ();
		daicarte ();

	}
	/// <summary>
	/// The same gathering without a shuffle, so the deal follows whatever order the names already
	/// have, such as an order restored by rematchcarte.
	/// </summary>
	public void posizionacarte2()
	{
		for (int z = 1; z <= 40; z++) {

			temp = GetChild (z.ToString ());
			if (temp.GetComponent<carta> ().scoperta == 1) {
				temp.GetComponent<carta> ().attiva = 0;
				temp.GetComponent<movetotargetbriscola> ().target = null;
				temp.transform.position =this.gameObject.transform.position;
				temp.GetComponent<carta> ().giracarta ();
			}

		}
		daicarte ();

	}

	/// <summary>
	/// Deals round the seats starting at vincente, in the cycle 1, 2, 3, 4. Each per-seat call
	/// deals at most one card and skips seats whose type is not 1 or 2 or whose counter has reached
	/// 3. Example: with two players and vincente 1, seat 1 gets cards 1 to 3, seat 2 is skipped,
	/// and seat 3 gets cards 4 to 6.
	/// </summary>
	public void daicarte ()
	{
		// Each per-seat method also requires uscite < 40 before it draws a card.
		if (uscite < 41) {
			if (vincente == 1) {
				for (i = 1; i <= 3; i++) {
					daicarteap1 ();
				}
				for (i = 1; i <= 3; i++) {
					daicarteap2 ();
				}
				for (i = 1; i <= 3; i++) {
					daicarteap3 ();
				}
				for (i = 1; i <= 3; i++) {
					daicarteap4 ();
				}
			} else if (vincente == 2) {
				for (i = 1; i <= 3; i++) {
					daicarteap2 ();
				}
				for (i = 1; i <= 3; i++) {
					daicarteap3 ();
				}
				for (i = 1; i <= 3; i++) {
					daicarteap4 ();
				}
				for (i = 1; i <= 3; i++) {
					daicarteap1 ();
				}
			}
			if (vincente == 3) {
				for (i = 1; i <= 3; i++) {
					daicarteap3 ();
				}
				for (i = 1; i <= 3; i++) {
					daicarteap4 ();
				}
				for (i = 1; i <= 3; i++) {
					daicarteap1 ();
				}
				for (i = 1; i <= 3; i++) {
					daicarteap2 ();
				}
			} 
			if (vincente == 4) {
				for (i = 1; i <= 3; i++) {
					daicarteap4 ();
				}
				for (i = 1; i <= 3; i++) {
					daicarteap1 ();
				}
				for (i = 1; i <= 3; i++) {
					daicarteap2 ();
				}
				for (i = 1; i <= 3; i++) {
					daicarteap3 ();
				}
			}
			// generabriscola sets briscola, so the table is laid once and this block then stays
			// idle while briscola remains assigned. It fires only at exactly 6 cards drawn with
			// two players or 12 with four.
			if (briscola == null) {
				if (numplayer == 2 && uscite == 6) {
					generabriscola ();
				} else if (numplayer == 4 && uscite == 12) {
					generabriscola ();
				}
			}
		}
	}

	/// <summary>
	/// Deals the next deck card to seat 1. The card goes to the first free hand slot and starts
	/// moving toward that slot's marker. giracarta turns it only when seat 1 is not myplayer.
	/// </summary>
	public void daicarteap1 ()
	{
		
		bool yac = false;
		if (playertype [0] == 1 || playertype [0] == 2) {
			if (possedutep1 < 3) {
				possedutep1++;
				if (uscite < 40) {
					card = GetChild ((uscite + 1).ToString ());
					uscite++;
					if (cartep1 [0] == null) {
						if (myplayer != p1) {
							card.GetComponent<carta> ().giracarta ();
						}
						card.GetComponent<movetotargetbriscola> ().target = p1_c1.transform;

						cartep1 [0] = card;
						yac = true;
					} else if (cartep1 [1] == null) {
						if (myplayer != p1) {
							card.GetComponent<carta> ().giracarta ();
						}
						card.GetComponent<movetotargetbriscola> ().target = p1_c2.transform;
						cartep1 [1] = card;
						yac = true;
					} else if (cartep1 [2] == null) {
						if (myplayer != p1) {
							card.GetComponent<carta> ().giracarta ();
						}
						card.GetComponent<movetotargetbriscola> ().target = p1_c3.transform;
						cartep1 [2] = card;
						yac = true;
					}
					card.GetComponent<movetotargetbriscola> ().movenabled = true;
					// Resets lanciata on the card's "Button-carta" child for the new deal.
					card.GetComponent<carta>().GetChild ("Button-carta").GetComponent<lanciacartabriscola> ().lanciata = false;

					// The deal sound plays only when sound is on and the card was given a slot.
					if (soundeffect == true && yac == true) {
						cartabutton.GetComponent<makerndsound> ().EmitRndSound ();
						yac = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// The seat 2 version: the card is made visible and rotated by (180, 180, 90) before it is
	/// placed, then handled exactly as for seat 1.
	/// </summary>
	public void daicarteap2 ()
	{
		bool yac = false;
		if (playertype [1] == 1 || playertype [1] == 2) {
			if (possedutep2 < 3) {
				possedutep2++;
				if (uscite < 40) {
					card = GetChild ((uscite + 1).ToString ());
					card.GetComponent<Renderer> ().enabled = true;
					card.transform.Rotate (180, 180, 90);
					uscite++;
					if (cartep2 [0] == null) {
						if (myplayer != p2) {
							card.GetComponent<carta> ().giracarta ();
						}
						card.GetComponent<movetotargetbriscola> ().target = p2_c1.transform;
						cartep2 [0] = card;
						yac = true;
					} else if (cartep2 [1] == null) {
						if (myplayer != p2) {
							card.GetComponent<carta> ().giracarta ();
						}
						card.GetComponent<movetotargetbriscola> ().target = p2_c2.transform;
						cartep2 [1] = card;
						yac = true;
					} else if (cartep2 [2] == null) {
						if (myplayer != p2) {
							card.GetComponent<carta> ().giracarta ();
						}
						card.GetComponent<movetotargetbriscola> ().target = p2_c3.transform;
						cartep2 [2] = card;
						yac = true;
					}
					card.GetComponent<movetotargetbriscola> ().movenabled = true;
					card.GetComponent<carta>().GetChild ("Button-carta").GetComponent<lanciacartabriscola> ().lanciata = false;
				
					if (soundeffect == true && yac == true) {
						cartabutton.GetComponent<makerndsound> ().EmitRndSound ();
						yac = false;
					}
				}
			}
		} 
	}

	/// <summary>
	/// The seat 3 version: the card is rotated 180 degrees about z. When playertype[2] is 1,
	/// giracarta is called once here, before the slot choice and its own giracarta check. The sound
	/// here depends only on soundeffect.
	/// </summary>
	public void daicarteap3 ()
	{
		if (playertype [2] == 1 || playertype [2] == 2) {
			if (possedutep3 < 3) {
				possedutep3++;
				if (uscite < 40) {
					bool yac; 
					card = GetChild ((uscite + 1).ToString ());
					uscite++;
					card.transform.Rotate (0, 0, 180);
					if (playertype [2] == 1) {
						card.GetComponent<carta> ().giracarta ();
					}
					if (cartep3 [0] == null) {
						if (myplayer != p3) {
							card.GetComponent<carta> ().giracarta ();
						}
						card.GetComponent<movetotargetbriscola> ().target = p3_c1.transform;
						cartep3 [0] = card;
						yac = true;
					} else if (cartep3 [1] == null) {
						if (myplayer != p3) {
							card.GetComponent<carta> ().giracarta ();
						}
						card.GetComponent<movetotargetbriscola> ().target = p3_c2.transform;
						cartep3 [1] = card;
						yac = true;
					} else if (cartep3 [2] == null) {
						if (myplayer != p3) {
							card.GetComponent<carta> ().giracarta ();
						}
						card.GetComponent<movetotargetbriscola> ().target = p3_c3.transform;
						cartep3 [2] = card;
						yac = true;

					}
					card.GetComponent<movetotargetbriscola> ().movenabled = true;
					card.GetComponent<carta>().GetChild ("Button-carta").GetComponent<lanciacartabriscola> ().lanciata = false;

					if (soundeffect == true) {
						cartabutton.GetComponent<makerndsound> ().EmitRndSound ();
						yac = false;
					}
				}
			}
		} 
	}

	/// <summary>
	/// The seat 4 version: the card is made visible and rotated 90 degrees about z, then handled as
	/// for seat 1.
	/// </summary>
	public void daicarteap4 ()
	{

		bool yac = false;
		if (playertype [3] == 1 || playertype [3] == 2) {
			if (possedutep4 < 3) {
				possedutep4++;
				if (uscite < 40) {
					card = GetChild ((uscite + 1).ToString ());
					card.GetComponent<Renderer> ().enabled = true;
					card.transform.Rotate (0, 0, 90);
					uscite++;
					if (cartep4 [0] == null) {
						if (myplayer != p4) {
							card.GetComponent<carta> ().giracarta ();
						}
						card.GetComponent<movetotargetbriscola> ().target = p4_c1.transform;
						cartep4 [0] = card;
						yac = true;
					} else if (cartep4 [1] == null) {
						if (myplayer != p4) {
							card.GetComponent<carta> ().giracarta ();
						}
						card.GetComponent<movetotargetbriscola> ().target = p4_c2.transform;
						cartep4 [1] = card;
						yac = true;
					} else if (cartep4 [2] == null) {
						if (myplayer != p4) {
							card.GetComponent<carta> ().giracarta ();
						}
						card.GetComponent<movetotargetbriscola> ().target = p4_c3.transform;
						cartep4 [2] = card;
						yac = true;
					}
					card.GetComponent<movetotargetbriscola> ().movenabled = true;
					card.GetComponent<carta>().GetChild ("Button-carta").GetComponent<lanciacartabriscola> ().lanciata = false;

					if (soundeffect == true && yac == true) {
						cartabutton.GetComponent<makerndsound> ().EmitRndSound ();
						yac = false;
					}
				}
			}
		} 
	}

	/// <summary>
	/// Lays the table only when seats 1 and 3 both hold three cards. The next four deck cards are
	/// shown, sent to briscolapos 0 to 3 and stored in bucket 0 to 3, and the first is also kept as
	/// briscola. Example: with uscite 6, the cards named 7, 8, 9 and 10 go out and uscite ends at
	/// 10. With four players the check still reads only seats 1 and 3.
	/// </summary>
	public void generabriscola ()
	{
		if (possedutep1 == 3 && possedutep3 == 3) {
			GameObject obj = GetChild ((uscite + 1).ToString ());
			obj.GetComponent<Renderer> ().enabled = true;
			obj.GetComponent<movetotargetbriscola> ().movenabled = true;
			obj.GetComponent<movetotargetbriscola> ().target = briscolapos [0].transform;
			bucket [0] = obj;
			briscola = bucket [0];
			uscite++;
			obj = GetChild ((uscite + 1).ToString ());
			obj.GetComponent<Renderer> ().enabled = true;
			obj.GetComponent<movetotargetbriscola> ().movenabled = true;
			obj.GetComponent<movetotargetbriscola> ().target = briscolapos [1].transform;
			bucket [1] = obj;
			uscite++;
			obj = GetChild ((uscite + 1).ToString ());
			obj.GetComponent<Renderer> ().enabled = true;
			obj.GetComponent<movetotargetbriscola> ().movenabled = true;
			obj.GetComponent<movetotargetbriscola> ().target = briscolapos [2].transform;
			uscite++;
			bucket [2] = obj;
			obj = GetChild ((uscite + 1).ToString ());
			obj.GetComponent<Renderer> ().enabled = true;
			obj.GetComponent<movetotargetbriscola> ().movenabled = true;
			obj.GetComponent<movetotargetbriscola> ().target = briscolapos [3].transform;
			uscite++;
			bucket [3] = obj;
		}
	}


	/// <summary>
	/// True only when all three hand slots of seat 1 are filled. tuttep2 to tuttep4 do the same for
	/// the other seats.
	/// </summary>
	public bool tuttep1 ()
	{
		if (cartep1 [0] != null && cartep1 [1] != null && cartep1 [2] != null) {
			return true;
		} else
			return false;
	}

	public bool tuttep2 ()
	{
		if (cartep2 [0] != null && cartep2 [1] != null && cartep2 [2] != null) {
			return true;
		} else
			return false;
	}

	public bool tuttep3 ()
	{
		if (cartep3 [0] != null && cartep3 [1] != null && cartep3 [2] != null) {
			return true;
		} else
			return false;
	}

	public bool tuttep4 ()
	{
		if (cartep4 [0] != null && cartep4 [1] != null && cartep4 [2] != null) {
			return true;
		} else
			return false;
	}
	/// <summary>
	/// Returns the slot, 0 to 2, of seat 1's hand holding a card with the same valore and seme as
	/// carta, or -1. Cards match by value and suit, not by object identity, and the lowest slot
	/// wins. The other checkcartep methods do the same for their seats.
	/// </summary>
	public int checkcartep1 (GameObject carta)
	{
		if (cartep1 [0] != null && carta.GetComponent<carta> ().valore == cartep1 [0].GetComponent<carta> ().valore && carta.GetComponent<carta> ().seme == cartep1 [0].GetComponent<carta> ().seme) {
			return 0;
		} else if (cartep1 [1] != null && carta.GetComponent<carta> ().valore == cartep1 [1].GetComponent<carta> ().valore && carta.GetComponent<carta> ().seme == cartep1 [1].GetComponent<carta> ().seme) {
			return 1;
		} else if (cartep1 [2] != null && carta.GetComponent<carta> ().valore == cartep1 [2].GetComponent<carta> ().valore && carta.GetComponent<carta> ().seme == cartep1 [2].GetComponent<carta> ().seme) {
			return 2;
		} else
			return -1;
	}

	public int checkcartep2 (GameObject carta)
	{
		if (cartep2 [0] != null && carta.GetComponent<carta> ().valore == cartep2 [0].GetComponent<carta> ().valore && carta.GetComponent<carta> ().seme == cartep2 [0].GetComponent<carta> ().seme) {
			return 0;
		} else if (cartep2 [1] != null && carta.GetComponent<carta> ().valore == cartep2 [1].GetComponent<carta> ().valore && carta.GetComponent<carta> ().seme == cartep2 [1].GetComponent<carta> ().seme) {
			return 1;
		} else if (cartep2 [2] != null && carta.GetComponent<carta> ().valore == cartep2 [2].GetComponent<carta> ().valore && carta.GetComponent<carta> ().seme == cartep2 [2].GetComponent<carta> ().seme) {
			return 2;
		} else
			return -1;
	}

	public int checkcartep3 (GameObject carta)
	{
		if (cartep3 [0] != null && carta.GetComponent<carta> ().valore == cartep3 [0].GetComponent<carta> ().valore && carta.GetComponent<carta> ().seme == cartep3 [0].GetComponent<carta> ().seme) {
			return 0;
		} else if (cartep3 [1] != null && carta.GetComponent<carta> ().valore == cartep3 [1].GetComponent<carta> ().valore && carta.GetComponent<carta> ().seme == cartep3 [1].GetComponent<carta> ().seme) {
			return 1;
		} else if (cartep3 [2] != null && carta.GetComponent<carta> ().valore == cartep3 [2].GetComponent<carta> ().valore && carta.GetComponent<carta> ().seme == cartep3 [2].GetComponent<carta> ().seme) {
			return 2;
		} else
			return -1;
	}

	public int checkcartep4 (GameObject carta)
	{
		if (cartep4 [0] != null && carta.GetComponent<carta> ().valore == cartep4 [0].GetComponent<carta> ().valore && carta.GetComponent<carta> ().seme == cartep4 [0].GetComponent<carta> ().seme) {
			return 0;
		} else if (cartep4 [1] != null && carta.GetComponent<carta> ().valore == cartep4 [1].GetComponent<carta> ().valore && carta.GetComponent<carta> ().seme == cartep4 [1].GetComponent<carta> ().seme) {
			return 1;
		} else if (cartep4 [2] != null && carta.GetComponent<carta> ().valore == cartep4 [2].GetComponent<carta> ().valore && carta.GetComponent<carta> ().seme == cartep4 [2].GetComponent<carta> ().seme) {
			return 2;
		} else
			return -1;
	}

	/// <summary>
	/// Returns the table position for the first empty bucket slot, scanning slots 0 to 9, or null
	/// when all ten are filled. briscolapos needs an entry for every index the scan can reach.
	/// </summary>
	public GameObject findTarget()
	{ bool targetselected = false;
		int j = 0;
		while (j <= 9 && targetselected == false) {
			if (bucket [j] == null) {
				targetselected = true;
			} else {
				j++;
			}
		}
		if (targetselected == true) {
			return this.briscolapos [j];
		} else
			return null;
	}

	//funzioni di decisione vincente carta temp
	public void sceglivincente()
	{ 
		// Starts the end-of-trick wait once enough cards are down: 4 plays for tipopartita 0, 1
		// and 2, and 2 plays otherwise, only while tt.timerActive is false. It calls CallTimer
		// once, so the wait completes only if CallTimer is called again on later frames.
		if (tipopartita == 0 || tipopartita == 1 || tipopartita == 2) {
			if (tt.timerActive == false && lanciate == 4) {
				timerActive = true;
				CallTimer ();
			}
		} else {
			if (tt.timerActive == false && lanciate == 2) {
				timerActive = true;
				CallTimer ();
			}
		}
	}

	public void sceglivincentetipozero()
	{
		// Only raises timerActive after 2 plays; it does not advance the timer.
		if (tt.timerActive == false && lanciate == 2) {
			timerActive = true;
		}
	}
		

	//estratta stringa di nomi
	public string elencocarte()
	{
		// Builds a '|'-separated list of all card names by prepending each one. The last card in
		// hierarchy order therefore comes first, and the string ends with a separator. Example:
		// children named 3, 1, 2 give "2|1|3|".
		string str = string.Empty;
		Component[] allcard;
		allcard = base.GetComponentsInChildren(typeof(carta), true);
		foreach (carta child in allcard)
		{
			str = child.name+"|"+str;
		}
		return str;
	}

	//funzione che riceve la lista eliencocarte e mette i nomi nell'ordine che trova (ricrea l'ordine esatto del mazzo)
	public void rematchcarte(string str1)
	{
		// Reverses elencocarte for a 40-card deck. Because that list was built by prepending,
		// child k takes element 39-k, the name it held when the list was made: the first child
		// reads element 39 and the last reads element 0. str1 needs at least 40 names and there
		// must be at most 40 carta children, since the index starts fixed at 39.
		Component[] allcard;
		allcard = base.GetComponentsInChildren(typeof(carta), true);
		char[] delimitatore = { '|' };
		string[] nomicarte = str1.Split (delimitatore);
		int k = 0;
		foreach (carta child in allcard)
		{
			child.name = nomicarte [39 - k];
			k++;

		}
	}

	public void ricopiacarte ()
	{
		GameObject obj1, obj2;
		for (int i = 1; i <= 40; i++) {
			obj1 = GetChild (i.ToString ());
			obj2 = GetChild (i.ToString ());
			obj2.GetComponent<carta> ().valore = obj1.GetComponent<carta> ().valore;
			obj2.GetComponent<carta> ().seme = obj1.GetComponent<carta> ().seme;
			obj2.GetComponent<carta> ().peso = obj1.GetComponent<carta> ().peso;
		}
		// Moves each card, in name order 1 to 40, to the sibling index equal to its number, so the
		// hierarchy follows the current names.
		for(int i=1;i<=40;i++)	{
			obj2 = GetChild (i.ToString ());
			obj2.transform.SetSiblingIndex (i);
		}
	}

	public void mostracarte()
	{
		Component[] allcard;
		allcard = base.GetComponentsInChildren(typeof(carta), true);
		foreach (carta child in allcard)
		{
		}
	}

	/// <summary>
	/// Returns the index of the last filled slot in the unbroken run starting at bucket[0], looking
	/// only at slots 0 to 7. Example: slots 0, 1 and 2 filled and slot 3 empty leave i at 3, so it
	/// returns 2. An empty slot 0 gives -1 and eight filled slots give 7. It overwrites the shared
	/// field i.
	/// </summary>
	public int indexmaxbuket()
	{
		 i = 0;

		while (i <= 7 && bucket [i] != null) {
			i++;
		}
		if (i <= 8) {
			return i - 1;
		} else
			return -1;
	}
	/// <summary>
	/// Collects into carteuguali, from index 0, every table card other than lastdropped whose
	/// getvalore matches. p counts the matches, so carteuguali must have room for all of them.
	/// </summary>
	public void trovacarteuguali()
	{
		for (int i = 0; i <= 3; i++) {
			carteuguali [i] = null;
		}
		int k = 0;
		int p = 0;
		for (; k < bucket.Length; k++) {
			if(bucket [k] != null && bucket[k] != lastdropped && bucket[k].GetComponent<carta> ().getvalore () == lastdropped.GetComponent<carta> ().getvalore ()) {
					carteuguali [p] = bucket [k];
					p++;
			}
		}
	}
	/// <summary>
	/// Among carteuguali entries with seme 0, picks the index of the one with the highest
	/// getvalore. The running maximum starts at 0.
	/// </summary>
	public int cercaoro()
	{
		int maxvalue=0;
		int indexmaxvalue=0;
		for (int k = 0; k < carteuguali.Length; k++) {
			if (carteuguali [k] != null && carteuguali [k].GetComponent<carta> ().getseme () == 0 && carteuguali [k].GetComponent<carta> ().getvalore () > maxvalue) {
				maxvalue = carteuguali [k].GetComponent<carta> ().getvalore ();
				indexmaxvalue = k;
			}
		}
		if (indexmaxvalue != carteuguali.Length) {
			return indexmaxvalue;
		} else
			return -1;
}
	/// <summary>
	/// Runs after a card is played. A table card of equal value is taken first, as a pair with
	/// lastdropped, at the index cercaoro returns. Only when no card matches does cercapresa look
	/// for sums. Nothing happens when lastdropped is null.
	/// </summary>
	public void checkpresa( )
	{
		for (int k = 0; k < tempbucet.Length; k++) {
			tempbucet [k] = null;
		}
		// This count of table cards is replaced in cercapresa before any branch reads it.
		countindexbucet = Counttempbucet (bucket);

		if (lastdropped != null) {
			//cerco le prese
			//1) cerco coppie da presentare
			orotrovato = 0;
			//il metodo della carta restituisce un intero con il suo valore
			//con un for vedo se il valore delle carte del bucket 
			//torna con la carta renderizzata
			trovacarteuguali ();
			if (carteuguali [0] != null) {
				//ho una coppia
				orotrovato = cercaoro();
				if (orotrovato != -1) {
					//la coppia contiene un oro quindi la scelgo
					cartevinte = new GameObject[2];
					cartevinte [0] = carteuguali [orotrovato];
					cartevinte [1] = lastdropped;
					resetscopabucket (0,cartevinte);
				} else {
					//scegliamo la prima a caso
					cartevinte = new GameObject[2];
					cartevinte [0] = carteuguali [0];
					cartevinte [1] = lastdropped;
					resetscopabucket (0,cartevinte);
				}
			} else {
				//faccio da solo
				cercapresa();
			}
		}
	}
		
	/// <summary>
	/// Looks for table cards whose values add up to the played card. Only cards worth strictly less
	/// can be part of such a sum, so those are copied into tempbucet in bucket order, and their
	/// count picks a branch. Larger groups are tried before smaller ones, and the first match in
	/// index order is captured through resetscopabucket; with no match the turn passes. Example: a
	/// 7 played over 2, 3, 5 and 6 gives four candidates. 16 and the triples 10, 11, 13 and 14
	/// fail, 2+3 fails, and 2+5 takes slots 0 and 2.
	/// </summary>
	public void cercapresa()
	{
		int valuecard = lastdropped.GetComponent<carta> ().getvalore ();
		int k = 0;
		int j = 0;
		for (; k < bucket.Length; k++) {
			val1 = 0;

			if (bucket [k] != null && bucket [k] != lastdropped) {
				val1 = bucket[k].GetComponent<carta> ().getvalore ();
				if (valuecard > val1) {
					tempbucet [j] = bucket [k];
					j++;
}
			}
		}
		countindexbucet = Counttempbucet (tempbucet);
		// A lone lower card can never equal the played value, so zero or one candidate just passes
		// the turn. turno % 4 == 0 wraps seat 4 back to 1.
		if (countindexbucet == 0 || countindexbucet == 1) {
			if (numplayer == 2) {
				if (turno == 3) {
					turno = 1;
					vincente = 1;
				} else {
					turno = 3;
					vincente = 3;
				}
			} else if (numplayer == 4) {
				if (turno % 4 == 0) {
					turno = 1;
					vincente = 1;
				} else {
					turno = turno + 1;
					vincente = turno;
				}
			}


		} else if (countindexbucet == 2) {
			//visto che ho solo 2 vediamo se coincidono con la max
			//caso 1:quadriglia
			if (lastdropped.GetComponent<carta> ().getvalore () == tempbucet [0].GetComponent<carta> ().getvalore () + tempbucet [1].GetComponent<carta> ().getvalore ()) {
				// Two candidates are captured together only when their sum equals the played
				// value; for example, 3 and 4 under a 7.
				cartevinte = new GameObject[2];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [1];
				resetscopabucket (0,cartevinte);
			} else {
				if (numplayer == 2) {
					if (turno == 3) {
						turno = 1;
						vincente = 1;
					} else {
						turno = 3;
						vincente = 3;
					}
				} else if (numplayer == 4) {
					if (turno % 4 == 0) {
						turno = 1;
						vincente = 1;
					} else {
						turno = turno + 1;
						vincente = turno;
					}
				}
			}
		} else if (countindexbucet == 3) {
			//due casi diversi visto che ho 3 carte
			//caso 1 combinazione triplice
			if (lastdropped.GetComponent<carta> ().getvalore () == tempbucet [0].GetComponent<carta> ().getvalore () + tempbucet [1].GetComponent<carta> ().getvalore () + tempbucet [2].GetComponent<carta> ().getvalore ()) {
				// With three candidates all three are tried first, then the pairs (0,1), (0,2) and
				// (1,2). Example: a 6 played over 1, 2 and 4: 7 fails, 3 fails, 5 fails, and 2+4
				// takes slots 1 and 2.
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [1];
				cartevinte [2] = tempbucet [2];
				resetscopabucket (0,cartevinte);
			} else {
				// coppie
				int gc = tempbucet [0].GetComponent<carta> ().getvalore ();
				int pc = tempbucet [1].GetComponent<carta> ().getvalore ();
				int uc = tempbucet [2].GetComponent<carta> ().getvalore ();
				if (lastdropped.GetComponent<carta> ().getvalore () == gc + pc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [0];
					cartevinte [1] = tempbucet [1];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + uc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [0];
					cartevinte [1] = tempbucet [2];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + uc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [1];
					cartevinte [1] = tempbucet [2];
					resetscopabucket (0,cartevinte);
				} else {
					if (numplayer == 2) {
						if (turno == 3) {
							turno = 1;
							vincente = 1;
						} else {
							turno = 3;
							vincente = 3;
						}
					} else if (numplayer == 4) {
						if (turno % 4 == 0) {
							turno = 1;
							vincente = 1;
						} else {
							turno = turno + 1;
							vincente = turno;
						}
					}
				}
			}
		} else if (countindexbucet == 4) {
			// Tries all four, then every triple in a fixed subset order, then pairs.
			if (lastdropped.GetComponent<carta> ().getvalore () == tempbucet [0].GetComponent<carta> ().getvalore () + tempbucet [1].GetComponent<carta> ().getvalore () + tempbucet [2].GetComponent<carta> ().getvalore () + tempbucet [3].GetComponent<carta> ().getvalore ()) {
				cartevinte = new GameObject[4];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [1];
				cartevinte [2] = tempbucet [2];
				cartevinte [3] = tempbucet [3];
				resetscopabucket (0,cartevinte);
			} else {
				// Triples run (0,1,2), (0,1,3), (0,2,3), (1,2,3), and pairs follow from (0,1) to
				// (2,3). Any triple that matches is taken before any pair is tried.
				int gf = tempbucet [0].GetComponent<carta> ().getvalore ();
				int pf = tempbucet [1].GetComponent<carta> ().getvalore ();
				int uf = tempbucet [2].GetComponent<carta> ().getvalore ();
				int ff = tempbucet[3].GetComponent<carta> ().getvalore ();
					if (lastdropped.GetComponent<carta> ().getvalore () == gf + pf + uf) {
						cartevinte = new GameObject[3];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [1];
						cartevinte [2] = tempbucet [2];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + pf + ff) {
						cartevinte = new GameObject[3];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [1];
						cartevinte [2] = tempbucet [3];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + uf + ff) {
						cartevinte = new GameObject[3];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [2];
						cartevinte [2] = tempbucet [3];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + uf + ff) {
						cartevinte = new GameObject[3];
						cartevinte [0] = tempbucet [1];
						cartevinte [1] = tempbucet [2];
						cartevinte [2] = tempbucet [3];
						resetscopabucket (0,cartevinte);
				} else {
					int gc = tempbucet [0].GetComponent<carta> ().getvalore ();
					int pc = tempbucet [1].GetComponent<carta> ().getvalore ();
					int uc = tempbucet [2].GetComponent<carta> ().getvalore ();
					int fc = tempbucet [3].GetComponent<carta> ().getvalore ();
					if (lastdropped.GetComponent<carta> ().getvalore () == gc + pc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [1];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + uc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [2];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + fc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [3];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + uc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [1];
						cartevinte [1] = tempbucet [2];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + fc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [1];
						cartevinte [1] = tempbucet [3];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == uc + fc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [2];
						cartevinte [1] = tempbucet [3];
						resetscopabucket (0,cartevinte);
					} else {
						if (numplayer == 2) {
							if (turno == 3) {
								turno = 1;
								vincente = 1;
							} else {
								turno = 3;
								vincente = 3;
							}
						} else if (numplayer == 4) {
							if (turno % 4 == 0) {
								turno = 1;
								vincente = 1;
							} else {
								turno = turno + 1;
								vincente = turno;
							}
						}
					}
				}
			}
		} else if (countindexbucet == 5) {
			// Five candidates: the whole set, then every triple, then every pair, in that
			// priority.
			if (lastdropped.GetComponent<carta> ().getvalore () == tempbucet [0].GetComponent<carta> ().getvalore () + tempbucet [1].GetComponent<carta> ().getvalore () + tempbucet [2].GetComponent<carta> ().getvalore () + tempbucet [3].GetComponent<carta> ().getvalore () + tempbucet [4].GetComponent<carta> ().getvalore ()) {
				cartevinte = new GameObject[5];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [1];
				cartevinte [2] = tempbucet [2];
				cartevinte [3] = tempbucet [3];
				cartevinte [4] = tempbucet [4];
				resetscopabucket (0,cartevinte);
			} else {
				// Ten triples, then ten pairs, each in index order. Example: a 9 played over 1, 2,
				// 3, 4, 5: the full set gives 15, then triples give 6, 7, 8, 8 and 9, so slots 0,
				// 2 and 4 are taken.
				int gf = tempbucet [0].GetComponent<carta> ().getvalore ();
				int pf = tempbucet [1].GetComponent<carta> ().getvalore ();
				int uf = tempbucet [2].GetComponent<carta> ().getvalore ();
				int ff = tempbucet [3].GetComponent<carta> ().getvalore ();
				int sf = tempbucet [4].GetComponent<carta> ().getvalore ();
				if (lastdropped.GetComponent<carta> ().getvalore () == gf + pf + uf) {
						cartevinte = new GameObject[3];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [1];
						cartevinte [2] = tempbucet [2];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + pf + ff) {
						cartevinte = new GameObject[3];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [1];
						cartevinte [2] = tempbucet [3];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + pf + sf) {
						cartevinte = new GameObject[3];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [1];
						cartevinte [2] = tempbucet [4];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + uf + ff) {
						cartevinte = new GameObject[3];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [2];
						cartevinte [2] = tempbucet [3];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + uf + sf) {
						cartevinte = new GameObject[3];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [2];
						cartevinte [2] = tempbucet [4];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + ff + sf) {
						cartevinte = new GameObject[3];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [3];
						cartevinte [2] = tempbucet [4];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + uf + ff) {
						cartevinte = new GameObject[3];
						cartevinte [0] = tempbucet [1];
						cartevinte [1] = tempbucet [2];
						cartevinte [2] = tempbucet [3];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + uf + sf) {
						cartevinte = new GameObject[3];
						cartevinte [0] = tempbucet [1];
						cartevinte [1] = tempbucet [2];
						cartevinte [2] = tempbucet [4];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + ff + sf) {
						cartevinte = new GameObject[3];
						cartevinte [0] = tempbucet [1];
						cartevinte [1] = tempbucet [3];
						cartevinte [2] = tempbucet [4];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == uf + ff + sf) {
						cartevinte = new GameObject[3];
						cartevinte [0] = tempbucet [2];
						cartevinte [1] = tempbucet [3];
						cartevinte [2] = tempbucet [4];
						resetscopabucket (0,cartevinte);
				} else {
					int gc = tempbucet [0].GetComponent<carta> ().getvalore ();
					int pc = tempbucet [1].GetComponent<carta> ().getvalore ();
					int uc = tempbucet [2].GetComponent<carta> ().getvalore ();
					int fc = tempbucet [3].GetComponent<carta> ().getvalore ();
					int sc = tempbucet [4].GetComponent<carta> ().getvalore ();
					if (lastdropped.GetComponent<carta> ().getvalore () == gc + pc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [1];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + uc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [2];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + fc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [3];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + sc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [0];
						cartevinte [1] = tempbucet [4];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + uc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [1];
						cartevinte [1] = tempbucet [2];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + fc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [1];
						cartevinte [1] = tempbucet [3];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + sc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [1];
						cartevinte [1] = tempbucet [4];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == uc + fc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [2];
						cartevinte [1] = tempbucet [3];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == uc + sc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [2];
						cartevinte [1] = tempbucet [4];
						resetscopabucket (0,cartevinte);
					} else if (lastdropped.GetComponent<carta> ().getvalore () == fc + sc) {
						cartevinte = new GameObject[2];
						cartevinte [0] = tempbucet [3];
						cartevinte [1] = tempbucet [4];
						resetscopabucket (0,cartevinte);
					} else {
						if (numplayer == 2) {
							if (turno == 3) {
								turno = 1;
								vincente = 1;
							} else {
								turno = 3;
								vincente = 3;
							}
						} else if (numplayer == 4) {
							if (turno % 4 == 0) {
								turno = 1;
								vincente = 1;
							} else {
								turno = turno + 1;
								vincente = turno;
							}
						}
					}
				}
			}
		} else if (countindexbucet == 6) {
			//tripliche
			int gf = tempbucet [0].GetComponent<carta> ().getvalore ();
			// With six candidates, the whole set and the four- and five-card sums are not tried.
			// Only the 20 triples in index order, then the 15 pairs, are tried.
			int pf = tempbucet [1].GetComponent<carta> ().getvalore ();
			int uf = tempbucet [2].GetComponent<carta> ().getvalore ();
			int ff = tempbucet [3].GetComponent<carta> ().getvalore ();
			int sf = tempbucet [4].GetComponent<carta> ().getvalore ();
			int tf = tempbucet [5].GetComponent<carta> ().getvalore ();
			if (lastdropped.GetComponent<carta> ().getvalore () == gf + pf + uf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [1];
				cartevinte [2] = tempbucet [2];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + pf + ff) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [1];
				cartevinte [2] = tempbucet [3];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + pf + sf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [1];
				cartevinte [2] = tempbucet [4];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + pf + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [1];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + uf + ff) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [2];
				cartevinte [2] = tempbucet [3];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + uf + sf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [2];
				cartevinte [2] = tempbucet [4];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + uf + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [2];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + ff + sf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [4];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + ff + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + sf + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [4];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + uf + ff) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [2];
				cartevinte [2] = tempbucet [3];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + uf + sf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [2];
				cartevinte [2] = tempbucet [4];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + uf + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [2];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + ff + sf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [4];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + ff + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + sf + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [4];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == uf + ff + sf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [2];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [4];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == uf + ff + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [2];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == uf + sf + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [2];
				cartevinte [1] = tempbucet [4];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == ff + sf + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [3];
				cartevinte [1] = tempbucet [4];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else {

				int gc = tempbucet [0].GetComponent<carta> ().valore;
				int pc = tempbucet [1].GetComponent<carta> ().valore;
				int uc = tempbucet [2].GetComponent<carta> ().valore;
				int fc = tempbucet [3].GetComponent<carta> ().valore;
				int sc = tempbucet [4].GetComponent<carta> ().valore;
				int tc = tempbucet [5].GetComponent<carta> ().valore;
				if (lastdropped.GetComponent<carta> ().getvalore () == gc + pc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [0];
					cartevinte [1] = tempbucet [1];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + uc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [0];
					cartevinte [1] = tempbucet [2];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + fc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [0];
					cartevinte [1] = tempbucet [3];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + sc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [0];
					cartevinte [1] = tempbucet [4];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + tc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [0];
					cartevinte [1] = tempbucet [5];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + uc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [1];
					cartevinte [1] = tempbucet [2];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + fc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [1];
					cartevinte [1] = tempbucet [3];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + sc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [1];
					cartevinte [1] = tempbucet [4];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + tc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [1];
					cartevinte [1] = tempbucet [5];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == uc + fc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [2];
					cartevinte [1] = tempbucet [3];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == uc + sc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [2];
					cartevinte [1] = tempbucet [4];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == uc + tc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [2];
					cartevinte [1] = tempbucet [5];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == fc + sc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [3];
					cartevinte [1] = tempbucet [4];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == fc + tc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [3];
					cartevinte [1] = tempbucet [5];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == sc + tc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [4];
					cartevinte [1] = tempbucet [5];
					resetscopabucket (0,cartevinte);
				} else {
					if (numplayer == 2) {
						if (turno == 3) {
							turno = 1;
							vincente = 1;
						} else {
							turno = 3;
							vincente = 3;
						}
					} else if (numplayer == 4) {
						if (turno % 4 == 0) {
							turno = 1;
							vincente = 1;
						} else {
							turno = turno + 1;
							vincente = turno;

						}
					}
				}
			}
		} else if (countindexbucet == 7) {
			//tripliche	
			int gf = tempbucet [0].GetComponent<carta> ().getvalore ();
			// Seven candidates follow the same scheme as six: the 35 triples in index order, then
			// the 21 pairs, with no larger groups.
			int pf = tempbucet [1].GetComponent<carta> ().getvalore ();
			int uf = tempbucet [2].GetComponent<carta> ().getvalore ();
			int ff = tempbucet [3].GetComponent<carta> ().getvalore ();
			int sf = tempbucet [4].GetComponent<carta> ().getvalore ();
			int tf = tempbucet [5].GetComponent<carta> ().getvalore ();
			int vf = tempbucet [6].GetComponent<carta> ().getvalore ();
			if (lastdropped.GetComponent<carta> ().getvalore () == gf + pf + uf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [1];
				cartevinte [2] = tempbucet [2];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + pf + ff) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [1];
				cartevinte [2] = tempbucet [3];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + pf + sf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [1];
				cartevinte [2] = tempbucet [4];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + pf + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [1];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + pf + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [1];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + uf + ff) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [2];
				cartevinte [2] = tempbucet [3];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + uf + sf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [2];
				cartevinte [2] = tempbucet [4];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + uf + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [2];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + uf + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [2];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + ff + sf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [4];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + ff + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + ff + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + sf + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [4];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + sf + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [4];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == gf + tf + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [0];
				cartevinte [1] = tempbucet [5];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + uf + ff) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [2];
				cartevinte [2] = tempbucet [3];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + uf + sf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [2];
				cartevinte [2] = tempbucet [4];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + uf + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [2];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + uf + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [2];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + ff + sf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [4];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + ff + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + ff + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + sf + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [4];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + sf + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [4];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == pf + tf + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [1];
				cartevinte [1] = tempbucet [5];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == uf + ff + sf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [2];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [4];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == uf + ff + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [2];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == uf + ff + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [2];
				cartevinte [1] = tempbucet [3];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == uf + sf + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [2];
				cartevinte [1] = tempbucet [4];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == uf + sf + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [2];
				cartevinte [1] = tempbucet [4];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == uf + tf + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [2];
				cartevinte [1] = tempbucet [5];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == ff + sf + tf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [3];
				cartevinte [1] = tempbucet [4];
				cartevinte [2] = tempbucet [5];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == ff + sf + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [3];
				cartevinte [1] = tempbucet [4];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == ff + tf + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [3];
				cartevinte [1] = tempbucet [5];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else if (lastdropped.GetComponent<carta> ().getvalore () == sf + tf + vf) {
				cartevinte = new GameObject[3];
				cartevinte [0] = tempbucet [4];
				cartevinte [1] = tempbucet [5];
				cartevinte [2] = tempbucet [6];
				resetscopabucket (0,cartevinte);
			} else {
				int gc = tempbucet [0].GetComponent<carta> ().valore;
				int pc = tempbucet [1].GetComponent<carta> ().valore;
				int uc = tempbucet [2].GetComponent<carta> ().valore;
				int fc = tempbucet [3].GetComponent<carta> ().valore;
				int sc = tempbucet [4].GetComponent<carta> ().valore;
				int tc = tempbucet [5].GetComponent<carta> ().valore;
				int vc=tempbucet [6].GetComponent<carta> ().valore;
				if (lastdropped.GetComponent<carta> ().getvalore () == gc + pc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [0];
					cartevinte [1] = tempbucet [1];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + uc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [0];
					cartevinte [1] = tempbucet [2];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + fc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [0];
					cartevinte [1] = tempbucet [3];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + sc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [0];
					cartevinte [1] = tempbucet [4];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + tc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [0];
					cartevinte [1] = tempbucet [5];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == gc + vc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [0];
					cartevinte [1] = tempbucet [6];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + uc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [1];
					cartevinte [1] = tempbucet [2];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + fc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [1];
					cartevinte [1] = tempbucet [3];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + sc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [1];
					cartevinte [1] = tempbucet [4];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + tc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [1];
					cartevinte [1] = tempbucet [5];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == pc + vc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [1];
					cartevinte [1] = tempbucet [6];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == uc + fc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [2];
					cartevinte [1] = tempbucet [3];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == uc + sc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [2];
					cartevinte [1] = tempbucet [4];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == uc + tc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [2];
					cartevinte [1] = tempbucet [5];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == uc + vc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [2];
					cartevinte [1] = tempbucet [6];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == fc + sc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [3];
					cartevinte [1] = tempbucet [4];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == fc + tc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [3];
					cartevinte [1] = tempbucet [5];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == fc + vc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [3];
					cartevinte [1] = tempbucet [6];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == sc + tc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [4];
					cartevinte [1] = tempbucet [5];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == sc + vc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [4];
					cartevinte [1] = tempbucet [6];
					resetscopabucket (0,cartevinte);
				} else if (lastdropped.GetComponent<carta> ().getvalore () == tc + vc) {
					cartevinte = new GameObject[2];
					cartevinte [0] = tempbucet [5];
					cartevinte [1] = tempbucet [6];
					resetscopabucket (0,cartevinte);
				} else {
					if (numplayer == 2) {
						if (turno == 3) {
							turno = 1;
							vincente = 1;
						} else {
							turno = 3;
							vincente = 3;
						}
					} else if (numplayer == 4) {
						if (turno % 4 == 0) {
							turno = 1;
							vincente = 1;
						} else {
							turno = turno + 1;
							vincente = turno;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Packs tempbucet slots 0 to 7 into a string, one char per non-null card taken from getcode().
	/// The characters keep tempbucet order, and the result is stored in daticomb.
	/// </summary>
	public void creastringacombinazione()
	{
		//converti carte in stringa e metti il carattere più basso a sx fino al max indicato
		string str = string.Empty;
		int k = 0;
			for (; k <= 7; k++) {
				if (tempbucet [k] != null) {
					str += (char)tempbucet [k].GetComponent<carta> ().getcode ();
				}
			}
		daticomb = str;
	}

	/// <summary>
	/// Counts the non-null entries of any card array; it serves both bucket and tempbucet.
	/// </summary>
	public int Counttempbucet(GameObject[] carte)
	{
		int counter=0;
		for (int i = 0; i < carte.Length; i++) {
			if (carte [i] != null) {
				counter++;
			}
		}
		return counter;
	}

	/// <summary>
	/// Rebuilds the deck. Every carta under this object is destroyed, then each carta found under
	/// cf is cloned, renamed, parented here and re-enabled, with AddInit counting from zero.
	/// Unity's Destroy takes effect at the end of the frame, so until then name lookups can still
	/// find the old cards beside the new ones.
	/// </summary>
	public void rigeneracarte ()
	{
		Component[] allcard;
		allcard = base.GetComponentsInChildren (typeof(carta), true);
		foreach (carta child in allcard) {
			Destroy (child.gameObject);
		}
		Component[] allcartecf;
		allcartecf = cf.GetComponentsInChildren (typeof(carta), true);
		inizializzate = 0;
		foreach (carta child in allcartecf) {
			GameObject copia = Instantiate (child.gameObject);
			// Instantiate appends "(Clone)" to the source name, so a source named "N (1)" comes
			// back as "N". A source without the " (1)" suffix keeps "(Clone)" in its name, and a
			// lookup by card number will not find it.
			copia.name = copia.name.Replace (" (1)(Clone)", System.String.Empty);
			copia.transform.parent = this.gameObject.transform;
			copia.GetComponent<carta>().enabled=true;
			copia.GetComponent<movetotargetbriscola>().enabled=true;
			AddInit ();
		}
	}

}
