/*
 * Unity behaviours for a card game that share one gestionemazzocartebriscola instance through
 * their gm or manager fields. At start, creacarte clones a template object into that instance,
 * carries its countmatch across from any previous clone and hands the clone to the other
 * behaviours. When a CheckWinner object is enabled, it totals points, ranks the players in place,
 * moves result markers onto ranked pivots and updates the local player's match, win, loss and coin
 * counters. Other behaviours show per-seat statistics and avatar textures based on tipopartita and
 * myplayer, format elapsed time into a label, and shuffle a 40-card deck by swapping the positions
 * and names of children named 1 to 40.
 */
using UnityEngine;
using SA.Common.Pattern;
using System;
using System.Linq;

public class CheckWinner : MonoBehaviour {
	/// <summary>
	/// Sorted in place by OrdinaRisultati, so after each enable this array holds the ranking with
	/// the highest punti first, and later code reads it in that order.
	/// </summary>
	public playerbriscola[] tutti;
	public GameObject[] risultati2p;
	public GameObject[] risultati4p;
	public GameObject pivot1;
	public GameObject pivot2;
	public GameObject pivot3;
	public GameObject pivot4;
	public GameObject pp2;
	public GameObject pp4;
	public gestionemazzocartebriscola gm;

	void Start (){

		}
	void Update () {



		}
	/// <summary>
	/// Runs the ranking and the reward updates each time this object is enabled, so enabling it
	/// again adds another match to the counters.
	/// </summary>
	void OnEnable (){
		OrdinaRisultati ();
		}
	private void OrdinaRisultati(){
		// When giocofermo is set, nothing runs: no ranking, no marker moves and no reward updates.
		if (!gm.giocofermo) {
			foreach (playerbriscola p in tutti) {
				// Points are recomputed before any comparison, because the ordering below reads
				// punti directly.
				p.Contapunti ();
			}
			if (gm.numplayer == 2) {
				// The swap happens only on a strict lead, so with equal points the existing order
				// of tutti is kept.
				if (tutti [0].punti < tutti [1].punti) {
					playerbriscola tmp = tutti[0];
					tutti [0] = tutti [1];
					tutti [1] = tmp;
				}
				// risultati2p[0] belongs to Player1 and pivot1 is the winner's slot; if Player2
				// wins, risultati2p[1] goes to pivot1 and risultati2p[0] to pivot2.
				if (tutti [0].name == "Player1") {
					risultati2p [0].transform.position = pivot1.transform.position;
					risultati2p [1].transform.position = pivot2.transform.position;
				} else {
					risultati2p [1].transform.position = pivot1.transform.position;
					risultati2p [0].transform.position = pivot2.transform.position;
				}
			} else {
				// Exchange sort into descending order over indexes 0 to 3, so tutti needs four
				// entries here. Because it uses <=, equal scores are swapped too: A10,B40,C40,D30
				// ends as C40,B40,D30,A10.
				for (int j = 0; j <= (3- 1); j++) {
					for (int k = (j + 1); k <= 3; k++) {
						if (tutti [j].punti <= tutti [k].punti) {
							playerbriscola tmp = tutti [j];
							tutti [j] = tutti [k];
							tutti [k] = tmp;
						}
					}
				}

				// risultati4p[i] belongs to the player named Player(i+1), and pivot1 to pivot4 are
				// the rank slots; a name outside Player1 to Player4 leaves that rank's marker
				// where it was.
				if (tutti [0].name == "Player1") {
					risultati4p [0].transform.position = pivot1.transform.position;
				} else if (tutti [0].name == "Player2") {
					risultati4p [1].transform.position = pivot1.transform.position;
				} else if (tutti [0].name == "Player3") {
					risultati4p [2].transform.position = pivot1.transform.position;
				} else if (tutti [0].name == "Player4") {
					risultati4p [3].transform.position = pivot1.transform.position;
				}

				if (tutti [1].name == "Player1") {
					risultati4p [0].transform.position = pivot2.transform.position;
				} else if (tutti [1].name == "Player2") {
					risultati4p [1].transform.position = pivot2.transform.position;
				} else if (tutti [1].name == "Player3") {
					risultati4p [2].transform.position = pivot2.transform.position;
				} else if (tutti [1].name == "Player4") {
					risultati4p [3].transform.position = pivot2.transform.position;
				}


				if (tutti [2].name == "Player1") {
					risultati4p [0].transform.position = pivot3.transform.position;
				} else if (tutti [2].name == "Player2") {
					risultati4p [1].transform.position = pivot3.transform.position;
				} else if (tutti [2].name == "Player3") {
					risultati4p [2].transform.position = pivot3.transform.position;
				} else if (tutti [2].name == "Player4") {
					risultati4p [3].transform.position = pivot3.transform.position;
				}

				if (tutti [3].name == "Player1") {
					risultati4p [0].transform.position = pivot4.transform.position;
				} else if (tutti [3].name == "Player2") {
					risultati4p [1].transform.position = pivot4.transform.position;
				} else if (tutti [3].name == "Player3") {
					risultati4p [2].transform.position = pivot4.transform.position;
				} else if (tutti [3].name == "Player4") {
					risultati4p [3].transform.position = pivot4.transform.position;
				}




			}
		 
			gm.gameinit = false;

		// Prizes and wins or losses are applied at the end of every match.
		gm.myplayer.GetComponent<playerbriscola>().numeropartite++;
		
				// Coin shares use integer arithmetic, multiplying before dividing: with
				// premiopartita 25 the winner gets 2000/100 = 20 and second place 500/100 = 5.
				// Second place counts as a loss while still receiving coins.
				if (gm.numplayer == 2) {
					if (tutti[0].name == gm.myplayer.name) {
						gm.myplayer.GetComponent<playerbriscola>().vinte++;
						gm.myplayer.GetComponent<playerbriscola>().monete += gm.premiopartita * 80 / 100;
					}
					if (tutti[1].name == gm.myplayer.name) {
						gm.myplayer.GetComponent<playerbriscola>().monete += gm.premiopartita * 20 / 100;
						gm.myplayer.GetComponent<playerbriscola>().perse += 1;
					}
					
					// The winner's name minus "Player" becomes a row index: "Player2" gives row 1,
					// marked in column countmatch. A name without a trailing number makes
					// int.Parse throw a FormatException.
					string multi = tutti[0].name.Replace("Player",string.Empty);
					gm.multimatch[(int.Parse(multi)-1),gm.countmatch] = 1;
				} else {
					// With four players, first place gets a win and 80%, second gets a loss and
					// 20%, and third and fourth get only a loss.
					if (tutti[0].name == gm.myplayer.name) {
						gm.myplayer.GetComponent<playerbriscola>().vinte++;
						gm.myplayer.GetComponent<playerbriscola>().monete += gm.premiopartita * 80 / 100;
					}
					
					if (tutti[1].name == gm.myplayer.name) {
						gm.myplayer.GetComponent<playerbriscola>().perse++;
						gm.myplayer.GetComponent<playerbriscola>().monete += gm.premiopartita * 20 / 100;
					}

					if (tutti[2].name == gm.myplayer.name) {
						gm.myplayer.GetComponent<playerbriscola>().perse += 1;
					}
					
					if (tutti[3].name == gm.myplayer.name) {
						gm.myplayer.GetComponent<playerbriscola>().perse += 1;
					}
					
					string multi = tutti[0].name.Replace("Player",string.Empty);
					gm.multimatch[(int.Parse(multi)-1),gm.countmatch] = 1;
				}



		
			if (gm.myplayer == gm.p3) {
			}
			


			if( gm.myplayer.GetComponent<playerbriscola>().vinte == 1 && gm.myplayer.GetComponent<playerbriscola>().perse == 1 &&
			   	gm.myplayer.GetComponent<playerbriscola>().punti == 0 &&  gm.myplayer.GetComponent<playerbriscola>().punti == 120 && gm.myplayer.GetComponent<playerbriscola>().vinte == 10){
			}
			if (gm.myplayer.GetComponent<playerbriscola>().numeropartite == 10 && gm.myplayer.GetComponent<playerbriscola>().vinte == 20){
			}
			
			if (gm.myplayer.GetComponent<playerbriscola>().numeropartite == 50 && gm.myplayer.GetComponent<playerbriscola>().vinte == 100){
			}
			
			if (gm.myplayer.GetComponent<playerbriscola>().numeropartite == 100 && gm.myplayer.GetComponent<playerbriscola>().vinte == 1000){
			}
		}
	}
}

public class consoledebug : MonoBehaviour {
	public gestionemazzocartebriscola mazzocarte;
	public RTM_Game_Example gmt;

	void Start () {
		}
	void Update () {
	}
	void OnClick(){

		}
}

public class copyavatarmaterial : MonoBehaviour {
	public GameObject model;
	public gestionemazzocartebriscola gm; 
	public bool assigned;
	void Start (){

		
		}
	void OnEnable()
	{

		}
	
	void Update () {
		// Runs every frame while assigned is false. Names are matched by digit substring, so an
		// object named with "2" takes model's texture when myplayer's name also contains "2".
		if (gm.tipopartita == 3 && !assigned) {
			if (this.name.Contains ("1") && gm.myplayer.name.Contains ("1")) {
				this.gameObject.GetComponent<Renderer> ().material.mainTexture = model.GetComponent<Renderer> ().material.mainTexture;
			}
			if (this.name.Contains ("2") && gm.myplayer.name.Contains ("2")) {
				this.gameObject.GetComponent<Renderer> ().material.mainTexture = model.GetComponent<Renderer> ().material.mainTexture;
			}
			if (this.name.Contains ("3") && gm.myplayer.name.Contains ("3")) {
				this.gameObject.GetComponent<Renderer> ().material.mainTexture = model.GetComponent<Renderer> ().material.mainTexture;
			}
			if (this.name.Contains ("4") && gm.myplayer.name.Contains ("4")) {
				this.gameObject.GetComponent<Renderer> ().material.mainTexture = model.GetComponent<Renderer> ().material.mainTexture;
			}
		} else if (gm.tipopartita == 0) {
			// Only the object whose name contains "1" receives the signed-in Google Play player's
			// icon, and only when myplayer's name also contains "1".
			if (Singleton<GooglePlayManager>.Instance.player != null) {
				if (this.name.Contains ("1") && gm.myplayer.name.Contains ("1")) {
					this.gameObject.GetComponent<Renderer> ().material.mainTexture = Singleton<GooglePlayManager>.Instance.player.icon;
				}
			}
		}
	}
}

public class creacarte : MonoBehaviour {
	public GameObject source;
	public GameObject dest;
	public GameObject robot;
	public GameObject mazzocartefinto;
	public GameObject buttonmultiplayer;
	public GameObject panelgame;
	public GameObject panelbetcoins;
	public GameObject panelbetmulti;
	public GameObject bbet2;
	public GameObject bbet5;
	public GameObject bbet10;
	public GameObject bbet2multi;
	public GameObject bbet5multi;
	public GameObject bbet10multi;
	public GameObject bsinglematch;
	public GameObject bhuman;
	public GameObject bp1;
	public GameObject bcheck2p;
	public GameObject bcheck4p;
	public GameObject sge;//saved game button!!
	public GameObject pse;//play service button!!!!!
	public GameObject rte;
	public GameObject[] leaveroombuttons;
	public GameObject[] buttonstats;
	public GameObject[] giocatori;
	public GameObject[] result2p;
	public GameObject[] result4p;
	public GameObject[] activestats;
	public GameObject[] drawpanels;
	public GameObject[] checkwin;
	public GameObject[] vga;
	// Use this for initialization
	void Start () {
		crea ();
	    }
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Replaces the live instance with a fresh clone and points every dependent component at it, so
	/// gm references held elsewhere never outlive the clone.
	/// </summary>
	public void crea(){
		// Stays 0 on the first call, when no previous clone exists.
		int matchorg = 0;
		if(dest!=null){
			// countmatch is read before dest is reassigned, so the match counter survives the
			// rebuild.
			matchorg = dest.GetComponent<gestionemazzocartebriscola>().countmatch;
			// Unity destroys the object at the end of the frame, but dest is overwritten right
			// after and the old instance is not used again here.
			Destroy(dest);
		}
		dest = Instantiate (source, source.transform.position, source.transform.rotation);
		dest.name = "carte-siciliane";
		dest.GetComponent<gestionemazzocartebriscola> ().countmatch = matchorg;
		// The clone is activated explicitly, because Instantiate copies the source's active state.
		dest.SetActive (true);

		this.robot.GetComponent<robot> ().gestpart = dest;
		gestionemazzocartebriscola gmt = dest.GetComponent<gestionemazzocartebriscola> ();
		this.robot.GetComponent<robot> ().mazzocarte = gmt;

		this.buttonmultiplayer.GetComponent<buttonnewgamebriscola4player> ().manager = gmt;
		this.bbet2.GetComponent<changepanelgen> ().gm = gmt;
		this.bbet5.GetComponent<changepanelgen> ().gm = gmt;
		this.bbet10.GetComponent<changepanelgen> ().gm = gmt;
		this.bbet2multi.GetComponent<changepanelgen> ().gm = gmt;
		this.bbet5multi.GetComponent<changepanelgen> ().gm = gmt;
		this.bbet10multi.GetComponent<changepanelgen> ().gm = gmt;
		this.bsinglematch.GetComponent<changepanelgen> ().gm = gmt;
		this.bhuman.GetComponent<buttonnewgamebriscola2player> ().manager = gmt;
		this.panelgame.GetComponent<panelgamegest> ().gm = gmt;

		this.sge.GetComponent<SavedGamesExample> ().gm = gmt;
		// RTM_Game_Example's manager takes the GameObject itself, while its mazzocarte takes the
		// component.
		this.rte.GetComponent<RTM_Game_Example> ().manager = dest;
		this.rte.GetComponent<RTM_Game_Example> ().mazzocarte = gmt;

		this.pse.GetComponent<PlayServiceExample> ().gm = gmt;

		// Each array element must carry the named component; otherwise GetComponent returns null
		// and the assignment throws.
		for (int i = 0; i<this.vga.Length;i++) {
			this.vga[i].GetComponent<VgaOrientation>().gm = gmt;
		}
		for (int j = 0; j< this.activestats.Length; j++) {
			activestats[j].GetComponent<activestatsplayer1> ().gm = gmt;
		}
		for (int g = 0; g< this.giocatori.Length; g++) {
			giocatori[g].GetComponent<playerbriscola>().gm = gmt;
		}
		for (int h = 0; h< this.buttonstats.Length; h++) {
			buttonstats[h].GetComponent<buttonStatistiche>().gm = gmt;
		}
		for (int c = 0; c< this.checkwin.Length; c++) {
			checkwin[c].GetComponent<CheckWinner>().gm = gmt;
		}
		for (int d = 0; d< this.drawpanels.Length; d++) {
			drawpanels[d].GetComponent<drawpanel2d>().gm = gmt;
		}
	}
}

public class drawpanel2d : MonoBehaviour {
	public GameObject player1;
	public GameObject[] statistiche;
	Texture defaulttexture;
	public bool drawedparticipant;
	public SA_PartisipantUI[] patricipants;
	public gestionemazzocartebriscola gm;
	public RTM_Game_Example rte; 
	public Camera cam;
	public GameObject startmusic;
	public VgaOrientation vga;
	public bool check;
	void Start (){
		// Caches player1's starting texture so that Update can restore it when tipopartita is 0 or
		// -1.
		defaulttexture = player1.GetComponent<Renderer> ().material.mainTexture;



		}
	void OnEnable(){
		if (startmusic != null) {
			startmusic.SetActive(false);
		}
		// The body never reads i. What it does depends only on tipopartita and on which of p1 to
		// p4 myplayer is.
		for (int i = 0; i<statistiche.Length; i++) {
		
			// Modes 0 and 3 use two statistics objects (p1 shows [0], p3 shows [1]); mode 1 uses
			// four, one per seat. Other modes leave visibility unchanged.
			if (gm.tipopartita == 0 || gm.tipopartita == 3) {
				if (gm.myplayer == gm.p1) {
					statistiche [0].SetActive (true);
					statistiche [1].SetActive (false);
				}
				if (gm.myplayer == gm.p3) {
					statistiche [0].SetActive (false);
					statistiche [1].SetActive (true);
				}
			} else if (gm.tipopartita == 1) {
				if (gm.myplayer == gm.p1) {
					statistiche [0].SetActive (true);
					statistiche [1].SetActive (false);
					statistiche [2].SetActive (false);
					statistiche [3].SetActive (false);
				}
				if (gm.myplayer == gm.p2) {
					statistiche [0].SetActive (false);
					statistiche [1].SetActive (true);
					statistiche [2].SetActive (false);
					statistiche [3].SetActive (false);
				}
				if (gm.myplayer == gm.p3) {
					statistiche [0].SetActive (false);
					statistiche [1].SetActive (false);
					statistiche [2].SetActive (true);
					statistiche [3].SetActive (false);
				}
				if (gm.myplayer == gm.p4) {
					statistiche [0].SetActive (false);
					statistiche [1].SetActive (false);
					statistiche [2].SetActive (false);
					statistiche [3].SetActive (true);
				}
			}
		}

		}
	
	/// <summary>
	/// Repeats the OnEnable visibility logic every frame, so a change of myplayer or tipopartita
	/// shows while the panel stays enabled.
	/// </summary>
	void Update () {


		if (gm.tipopartita == 0 || gm.tipopartita == -1) {
			player1.GetComponent<Renderer>().material.mainTexture = defaulttexture;
		} else if (gm.tipopartita == 3) {
			DrawParticipants();
		}

		for (int i = 0; i<statistiche.Length; i++) {
			
			if (gm.tipopartita == 0 || gm.tipopartita == 3) {
				if (gm.myplayer == gm.p1) {
					statistiche [0].SetActive (true);
					statistiche [1].SetActive (false);
				}
				if (gm.myplayer == gm.p3) {
					statistiche [0].SetActive (false);
					statistiche [1].SetActive (true);
				}
			} else if (gm.tipopartita == 1) {
				if (gm.myplayer == gm.p1) {
					statistiche [0].SetActive (true);
					statistiche [1].SetActive (false);
					statistiche [2].SetActive (false);
					statistiche [3].SetActive (false);
				}
				if (gm.myplayer == gm.p2) {
					statistiche [0].SetActive (false);
					statistiche [1].SetActive (true);
					statistiche [2].SetActive (false);
					statistiche [3].SetActive (false);
				}
				if (gm.myplayer == gm.p3) {
					statistiche [0].SetActive (false);
					statistiche [1].SetActive (false);
					statistiche [2].SetActive (true);
					statistiche [3].SetActive (false);
				}
				if (gm.myplayer == gm.p4) {
					statistiche [0].SetActive (false);
					statistiche [1].SetActive (false);
					statistiche [2].SetActive (false);
					statistiche [3].SetActive (true);
				}
			}
		}


		}
	void DrawParticipants(){
		if (!drawedparticipant) {

		}
	}
}

public class drawplayers : MonoBehaviour {
	public bool drawedparticipant;
	public SA_PartisipantUI[] patricipants;
	void Start () {
		
		}
	
	void Update () {
	

		}

}

public class emettidisturbo : MonoBehaviour { 
	public GameObject[] segnali;
	public gestionemazzocartebriscola gm; 
	public RTM_Game_Example rte;
	public GameObject p1;
	public GameObject p2;
	public GameObject p3;
	public GameObject p4;

	void Start () {
		
		}
	
	void Update () {
	
		}

	public void OnEnable()
	{
				
		}
	/// <summary>
	/// gm is refreshed from rte.manager first so it tracks the current clone. The effect spawns at
	/// this object's position and is parented here; index must be within segnali.
	/// </summary>
	public void showsegnale(int index){
			gm = rte.manager.GetComponent<gestionemazzocartebriscola>();
			GameObject effetto = Instantiate(segnali[index],this.transform.position, Quaternion.identity);
			effetto.transform.parent = this.gameObject.transform;
			effetto.SetActive(true);

		}
	  /// <summary>
	  /// Searches this object and all descendants, inactive ones included, and returns the first
	  /// name match in hierarchy order, or null when there is none.
	  /// </summary>
	  public GameObject GetChild(string name){
		Component[] trs= this.GetComponentsInChildren(typeof(Transform), true);
		foreach(Transform t in trs){
			if(t.gameObject.name== name){
				return t.gameObject;
			}
			
		}
		return null;
	}
}

public class faiesamestato : MonoBehaviour {
	public gestionemazzocartebriscola gm;
	public RTM_Game_Example rte;
	void Start (){

		}
	
	void Update () {
		
		}


	void OnClick(){
		gm.mostracarte ();
		}
}

public class FollowTarget : MonoBehaviour
{
	
	public Transform target;
	public Vector3 offset = new Vector3( 0, 7.5f, 0 );

	/// <summary>
	/// LateUpdate runs after every Update call in the frame, so the follower uses the target's
	/// final position for that frame; target must be assigned.
	/// </summary>
	void LateUpdate()
	{ 
		transform.position = target.position + offset;
	}




}

public class gamefermo : MonoBehaviour {
	public RTM_Game_Example rte; 
	public gestionemazzocartebriscola gm;
	public GameObject pp2;
	public GameObject pp4;
	// Use this for initialization
	void Start () {
	
		}
	void OnEnable(){

		}
	
	/// <summary>
	/// The manager is looked up from rte every frame rather than cached, so this keeps working
	/// after creacarte.crea swaps in a new clone.
	/// </summary>
	void Update () {
		// While this object is enabled, it clears gameinit of the live deck and hides both result
		// panels every frame.
		gm = rte.manager.GetComponent<gestionemazzocartebriscola>();
		gm.gameinit = false;

		pp2.SetActive(false);
		pp4.SetActive(false);

		}
}

public class gametimer : MonoBehaviour {
	
	/// <summary>
	/// Accumulates Time.deltaTime, so it is measured in seconds, and timerMax is compared in the
	/// same unit.
	/// </summary>
	public float timer;
	public float timerMax;		
	public bool timerActive;
	public bool timerEnd;	
	public bool finded;

	
	public UILabel timerlabel;
	public string timerz;		

	public string ore;
	public string minuti;
	public string secondi;		

	public buttonhelp bph;
	// Use this for initialization
	void Start () {
		
		timer = 0f;			
		timerMax = 3600000;		
		timerActive = false;
		timerEnd = false;
		}


	/// <summary>
	/// Counting happens only while timerActive is set; Start leaves it false and InitTimer turns it
	/// on.
	/// </summary>
	void Update()	{

		if (timerActive)	{
			CallTimer();			
		}



	}

	/// <summary>
	/// Resets all state, then activates the timer and runs one tick immediately so the label
	/// updates in the same frame.
	/// </summary>
	void InitTimer()	{
		timer = 0f;			
		timerMax = 3600000;		
		timerActive = false;
		timerEnd = false;					
		timerActive = true;
		
		CallTimer();		
	}



	public void CallTimer() {

		// The label and help button are found by name on the first tick only; if either is
		// missing, Find returns null and the GetComponent call throws.
		if(!finded){
			timerlabel = GameObject.Find("Label-Timer").GetComponent<UILabel>();
			bph = GameObject.Find("Button-help").GetComponent<buttonhelp>();
			finded = true;
		}

		if(!timerEnd)
		{					
			// While help is active, elapsed time grows twice as fast.
			if(!bph.helpactive){
				timer += Time.deltaTime;
			} else {
				timer += Time.deltaTime * 2;
			}
			
			timerz = "";

			// For timer 3725.4: ore = 1, minuti = 125/60 = 2 (the cast happens before the integer
			// division), and secondi = (int)(3725.4 - 3600 - 120) = 5, giving "01:02:05".
			ore    = ((int)(timer / 3600)).ToString();
			minuti = ((int)(timer % 3600) / 60).ToString();
			secondi= ((int)(timer - int.Parse(ore) * 3600 - int.Parse(minuti) * 60)).ToString();
			
			// Pads values under 10 to two digits; hours of 100 or more produce three digits.
			if (int.Parse(ore) < 10)     ore = "0" + ore;
			if (int.Parse(minuti) < 10)  minuti = "0" + minuti;
			if (int.Parse(secondi) < 10) secondi = "0" + secondi;
			
			timerlabel.text = ore + ":" + minuti + ":" + secondi;
			
			// On reaching timerMax, the timer resets to 0 and stops, but the label keeps the last
			// formatted text.
			if (timer >= timerMax)			{
				timer = 0f;
				timerEnd = true;
				timerActive = false;				
			}
		}
	}
	/// <summary>
	/// Returns the last rendered text, which can lag the timer field between ticks.
	/// </summary>
	public string GetTimer(){
		return timerlabel.text;
		}

	/// <summary>
	/// Seconds are scaled to milliseconds and truncated, so 3725.4 gives 3725400.
	/// </summary>
	public long GetTimermillisec(){
		return (long)(timer*1000);
		
		}
}

public class gestionemazzocarte : MonoBehaviour{
	public GameObject obj1; 
	public GameObject obj2;
	public GameObject temp;
	public GameObject gestpart;
	public int lanciate;
	public int indexbriscola;

	public int numplayer;
	public int i;
	public int prima;                 
	public int seconda;
	public int mischiate;
	public int inizializzate;
	public int uscite;
	public int numerocarte;
	public int turno;
	public int[] playertype;
	public int vincente = 1;

	void Start () { 

	}

	// Update is called once per frame
	void Update () {
	

	
	}

	public void AddInit(){
		inizializzate++;

		}
	/// <summary>
	/// The search includes this object itself and inactive children, and returns null when no name
	/// matches.
	/// </summary>
	public GameObject GetChild(string name){
		Component[] trs= this.GetComponentsInChildren(typeof(Transform), true);
		foreach(Transform t in trs){
			if(t.gameObject.name== name){
				return t.gameObject;
			}

		}
		return null;
	}
	/// <summary>
	/// Makes 61 swaps, because the counter runs from 0 to 60 inclusive. Random.Range with int
	/// arguments excludes its maximum, so picks fall in 1 to 40; picking the same card twice leaves
	/// the deck unchanged.
	/// </summary>
	public void mischiamazzo()
	{
		
		mischiate = 0;
		while (mischiate <= 60)
		{
			prima = UnityEngine.Random.Range(1,41 );
			seconda = UnityEngine.Random.Range(1,41 );
			obj1 = GetChild (prima.ToString ());
			obj2 = GetChild (seconda.ToString ());
			// Positions and names are swapped together, so each name stays at the same spot and
			// only the card object occupying it changes; the deck needs children named 1 to 40, or
			// the null GetChild result throws.
			Vector3 a =  obj1.transform.position;
			obj1.transform.position = obj2.transform.position;
			obj2.transform.position = a;
			
			string nome = obj1.transform.name;
			obj1.transform.name = obj2.transform.name ;
			obj2.transform.name = nome;
			mischiate++;
		}
		
	}
	/// <summary>
	/// Every card with scoperta 1 is set inactive and turned with giracarta before shuffling, and
	/// the lookups below run after the shuffle, so they return the post-shuffle occupants.
	/// </summary>
	public void posizionacarte()
	{
		
		
		for (int count = 1; count <= 40; count ++){
			temp = GetChild(count.ToString ());
			if (temp.GetComponent<cartasolitario>().scoperta == 1)
			{
				
				temp.GetComponent<cartasolitario>().attiva =  0;
				temp.GetComponent<cartasolitario>().giracarta();
			}
		}
		mischiamazzo();
		
		
		// GameObject.Find searches all active objects in the scene, not just this deck's children,
		// and returns null for an inactive or missing name.
		gestpart.GetComponent<gestorepartita>().GruppoRe[0] =  GameObject.Find("10");
		gestpart.GetComponent<gestorepartita>().GruppoRe[1] =  GameObject.Find("20");
		gestpart.GetComponent<gestorepartita>().GruppoRe[2] =  GameObject.Find("30");
		gestpart.GetComponent<gestorepartita>().GruppoRe[3] =  GameObject.Find("40");
		
		
		
		
		
		
		
		
	}

}
