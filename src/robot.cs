/*
 * Plays cards automatically for seats 2, 3 and 4, reading and changing the table state shared
 * through mazzocarte. On each frame of a running game, Update finds the seat that has the turn and
 * acts only if that seat's playertype entry is 2. It clears three per-slot flags, calls cercapresa
 * to test which hand cards equal the total of a contiguous run of table cards, and picks a hand
 * slot. A pair of taking cards prefers a valore-7 card and then the higher valore, a single taking
 * card is thrown as is, and otherwise it plays the last remaining card or a random slot. The throw
 * sends the card to the cell that findTarget returns, records it in bucket at the matching index,
 * and raises lanciata and libero so that no second throw happens until those are cleared.
 */
using UnityEngine;

// Questo script è assegnato al robot, il quale controlla che sia il suo turno e in caso 
// sceglie una carta da lanciare, ragionando sul valore delle carte sul tavolo
/// <summary>
/// Drives computer-controlled seats 2, 3 and 4. Each frame it checks whether one of those seats
/// has the turn and is marked playertype 2, then picks and throws one card.
/// </summary>
public class robot : MonoBehaviour {
    public RTM_Game_Example gestoremulti;
    public GameObject gestpart;
    public GameObject tempcarta2, tempcarta, tempcarta3;                // Variabili per gestire la lettura delle carte lanciate
    public gestionemazzocartebriscola mazzocarte;                       // Risorsa per il controllo del gioco della briscola
    /// <summary>
    /// Copied from mazzocarte.tipopartita on every frame while the game runs; nothing else in this
    /// class reads it.
    /// </summary>
    public int tipopartita;
    public int semep1temp;                                              // Variabile per la lettura del seme della carta scelta
    public int pesop1temp;                                              // Variabile per la lettura del peso della carta scelta
    /// <summary>
    /// Hand slot (0, 1 or 2) chosen for the current seat. It is set to -1 just before cercapresa
    /// and keeps its last value between frames, and the throw check at the end of each seat branch
    /// reads it even on frames when no new choice was made.
    /// </summary>
    public int cartadalanciare;                                         // Variabile per gestire quale carta lanciare
    /// <summary>
    /// Table count from Counttempbucet, refreshed on each frame the robot holds the turn; it is
    /// only stored here.
    /// </summary>
    public int inb;
    /// <summary>
    /// Scratch total for cercapresa: the summed valore of the table cards after the first card of
    /// the run being tested. It is reset to 0 for every run.
    /// </summary>
    public int sommavalore;
    /// <summary>
    /// When this timer is active and clicked is set, Update only calls CallTimer and skips all
    /// robot play for that frame.
    /// </summary>
    public turntimer tt;
    /// <summary>
    /// Switched on every frame while the robot's seat has the turn and has not yet thrown.
    /// </summary>
    public turntimerspeed ttspeed; 
    public bool clicked;
    /// <summary>
    /// One flag for all three seats. Once it is set, every seat branch skips both choosing and
    /// throwing until it is false again.
    /// </summary>
    public bool lanciata;                                               // Variabile per controllare che il robot abbia gia lanciato la carta
    public bool trovata;
    /// <summary>
    /// Index 0, 1 and 2 match hand slots. cercapresa sets a flag only for a non-null slot, so a
    /// true flag means that card exists and its GetComponent calls below have an object.
    /// </summary>
    public bool primacartaprende, secondacartaprende, terzacartaprende;
    // Variabili per capire se una delle mie carte può prendere nelle attuali posizioni delle carte lanciate
    

    void Start() 
    {
        
    }

    /// <summary>
    /// At most one seat branch runs per frame. The branch is chosen by mazzocarte.turno (2, 3 or 4)
    /// together with that seat's playertype entry at index turno-1. Turno 1, or a seat with any
    /// other playertype, does nothing here.
    /// </summary>
    void Update()
    {
        // The game block hangs off this else, so a timer call and robot play never happen in the
        // same frame.
        if(tt.timerActive && clicked) {
            tt.CallTimer();
        }
        else 

        // Se il gioco è avviato
        if(mazzocarte != null && mazzocarte.gameinit == true) 
        {   
            tipopartita = mazzocarte.tipopartita;
            
            // La condizione è verificata se è il turno del player 2 ed è controllato dal robot
            if(mazzocarte.turno == 2 && mazzocarte.playertype[1] == 2) 
            {   
                // The flags are cleared here and not in cercapresa, which only ever sets them to
                // true. Without this step a take found on an earlier frame would carry over into
                // this choice.
                primacartaprende = false;
                secondacartaprende = false;
                terzacartaprende = false;

                inb = mazzocarte.Counttempbucet(mazzocarte.bucket);

                if(lanciata == false) 
                {
                    // Keeps the speed timer running for as long as this seat still owes a card.
                    ttspeed.timerActive = true;
                }

                // Durante la sua lancio della carta
                if(!lanciata && !mazzocarte.libero) 
                {
                    // -1 marks that no choice has been made yet; the branches below overwrite it.
                    cartadalanciare = -1;
                    // cercapresa picks the hand by mazzocarte.turno, which matches this branch,
                    // and fills the three flags from the current bucket.
                    cercapresa();

                    // The pair tests run in this order, so when all three slots can take, only
                    // slots 0 and 1 are compared and slot 2 is ignored.
                    if(primacartaprende && secondacartaprende) 
                    {
                        // Within a pair, a valore-7 card wins first, and slot order breaks a tie
                        // between two 7s. Otherwise the higher valore wins, and equal values fall
                        // to the later slot. Example: if slots 0 and 1 hold 5 and 3 and both can
                        // take, slot 0 (the 5) is thrown.
                        if(mazzocarte.cartep2[0].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 0;
                        }
                        else if(mazzocarte.cartep2[1].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 1;
                        }
                        else if(mazzocarte.cartep2[0].GetComponent<carta>().valore > mazzocarte.cartep2[1].GetComponent<carta>().valore) 
                        {
                            cartadalanciare = 0;
                        }
                        else 
                        {
                            cartadalanciare = 1;
                        }
                    }
                    else if(secondacartaprende && terzacartaprende) 
                    {
                        // This branch is reached only when slot 0 and slot 1 cannot both take.
                        if(mazzocarte.cartep2[1].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 1 ;
                        }
                        else if(mazzocarte.cartep2[2].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 2;
                        }
                        else if(mazzocarte.cartep2[1].GetComponent<carta>().valore > mazzocarte.cartep2[2].GetComponent<carta>().valore) 
                        {
                            cartadalanciare = 1;
                        }
                        else 
                        {
                            cartadalanciare = 2;
                        }
                    }
                    else if(primacartaprende && terzacartaprende) 
                    {
                        // This branch is reached only when slot 1 cannot take, because both pairs
                        // that include slot 1 were ruled out above.
                        if(mazzocarte.cartep2[0].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 0;
                        }
                        else if(mazzocarte.cartep2[2].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 2;
                        }
                        else if(mazzocarte.cartep2[0].GetComponent<carta>().valore > mazzocarte.cartep2[2].GetComponent<carta>().valore) 
                        {
                            cartadalanciare = 0;
                        }
                        else 
                        {
                            cartadalanciare = 2;
                        }
                    }
                    else if(primacartaprende) 
                    {
                        // All pair cases have failed, so at most one flag is true here and that
                        // slot is thrown.
                        cartadalanciare = 0;
                    }
                    else if(secondacartaprende) 
                    {
                        cartadalanciare = 1;
                    }
                    else if(terzacartaprende) 
                    {
                        cartadalanciare = 2;
                    }
                    else if(mazzocarte.possedutep2 == 1) 
                    {
                        // With one card left, the first non-null slot is used, so the throw check
                        // below finds a card instead of retrying on an empty slot.
                        if(mazzocarte.cartep2[0] != null) 
                        {
                            cartadalanciare = 0;
                        }
                        else if(mazzocarte.cartep2[1] != null)
                        {
                            cartadalanciare = 1;
                        }
                        else if(mazzocarte.cartep2[2] != null)
                        {
                            cartadalanciare = 2;
                        }
                    }
                    else 
                    {
                        // Random.Range with int arguments excludes the maximum, so any of the three
                        // slots can be chosen. If the chosen slot is null, the throw block below is
                        // skipped for this frame and the choice repeats next frame.
                        cartadalanciare = Random.Range(0, 3);
                    }
                }
                
                // Se la carta selezionata tra le 3 non è nulla e se non mi sono già lanciato e se il secondo player non ha scelto la carta da lanciare
                if(mazzocarte.cartep2[cartadalanciare] != null && !lanciata && !mazzocarte.libero) 
                {
                    // lanciate and possedutep2 live on the shared state. possedutep2 feeds the
                    // one-card branch above on later turns.
                    mazzocarte.lanciate++;                                                      // Contatore delle carte lanciate
                    mazzocarte.possedutep2--;                                                   // Diminuisco di uno le carte possedute
                    // findTarget supplies the table cell where this card will be placed.
                    Transform dest = mazzocarte.findTarget().transform;                         // Destinazione dove sarà portata la carta scelta
                    if(dest != null) 
                    {
                        mazzocarte.cartep2[cartadalanciare].GetComponent<movetotargetbriscola>().target = dest;  // Assegnazione della destinazione alla posizione
                    }
                    
                    // The card is stored in bucket under the same index that its cell has in
                    // briscolapos. This keeps table cards and cells paired by index, and
                    // cercapresa later reads the card's valore back from bucket.
                    int x = System.Array.IndexOf(mazzocarte.briscolapos, dest.gameObject);      // Valore di x posizione corrente in cui è stata trovata la prima cella vuota
                    mazzocarte.bucket[x] = mazzocarte.cartep2[cartadalanciare];
                    // movenabled starts the move toward target. checkpresa is raised on the same
                    // movetotargetbriscola component in the next step.
                    mazzocarte.cartep2[cartadalanciare].GetComponent<movetotargetbriscola>().movenabled = true; // Attivo lo spostamento di posizione della carta
                    // Faccio iniziare il trasferimento della carta
                    mazzocarte.cartep2[cartadalanciare].GetComponent<movetotargetbriscola>().checkpresa = true;

                    // The sound comes from the card's child named Button-carta.
                    mazzocarte.cartep2[cartadalanciare].GetComponent<carta>().GetChild("Button-carta").GetComponent<makerndsound>().EmitRndSound();

                    // lastdropped is set before the hand slot is cleared, because once the slot is
                    // nulled the card can be reached only through lastdropped and bucket.
                    mazzocarte.lastdropped = mazzocarte.cartep2[cartadalanciare];               // Memorizzo l'ultima carta lanciata
                    mazzocarte.lastdropped.GetComponent<carta>().giracarta();                       // Metto la carta visibile a schermo
                    mazzocarte.cartep2[cartadalanciare] = null;                                 // Rimuovo la carta dalle mie carte
                    // Together, lanciata and the shared libero flag block both the choice and the
                    // throw on every later frame, in every seat branch.
                    lanciata = true;                                                            // Segno che il player ha lanciato
                    mazzocarte.libero = true;
                }
            }
            else if(mazzocarte.turno == 3 && mazzocarte.playertype[2] == 2)
            {   
                // Seat 3 repeats the seat 2 steps but reads cartep3 and possedutep3. Any change to
                // one seat branch has to be copied into the other two, or the seats will play
                // differently.
                primacartaprende = false;
                secondacartaprende = false;
                terzacartaprende = false;

                inb = mazzocarte.Counttempbucet(mazzocarte.bucket);

                if(lanciata == false) 
                {
                    ttspeed.timerActive = true;
                }

                // Durante la sua lancio della carta
                if(!lanciata && !mazzocarte.libero) 
                {
                    cartadalanciare = -1;
                    cercapresa();

                    // The pair order and the tie rules are the same as for seat 2: 7 first, then
                    // higher valore, with equal values going to the later slot.
                    if(primacartaprende && secondacartaprende) 
                    {
                        if(mazzocarte.cartep3[0].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 0;
                        }
                        else if(mazzocarte.cartep3[1].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 1;
                        }
                        else if(mazzocarte.cartep3[0].GetComponent<carta>().valore > mazzocarte.cartep3[1].GetComponent<carta>().valore) 
                        {
                            cartadalanciare = 0;
                        }
                        else 
                        {
                            cartadalanciare = 1;
                        }
                    }
                    else if(secondacartaprende && terzacartaprende) 
                    {
                        if(mazzocarte.cartep3[1].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 1 ;
                        }
                        else if(mazzocarte.cartep3[2].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 2;
                        }
                        else if(mazzocarte.cartep3[1].GetComponent<carta>().valore > mazzocarte.cartep3[2].GetComponent<carta>().valore) 
                        {
                            cartadalanciare = 1;
                        }
                        else 
                        {
                            cartadalanciare = 2;
                        }
                    }
                    else if(primacartaprende && terzacartaprende) 
                    {
                        if(mazzocarte.cartep3[0].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 0;
                        }
                        else if(mazzocarte.cartep3[2].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 2;
                        }
                        else if(mazzocarte.cartep3[0].GetComponent<carta>().valore > mazzocarte.cartep3[2].GetComponent<carta>().valore) 
                        {
                            cartadalanciare = 0;
                        }
                        else 
                        {
                            cartadalanciare = 2;
                        }
                    }
                    else if(primacartaprende) 
                    {
                        cartadalanciare = 0;
                    }
                    else if(secondacartaprende) 
                    {
                        cartadalanciare = 1;
                    }
                    else if(terzacartaprende) 
                    {
                        cartadalanciare = 2;
                    }
                    else if(mazzocarte.possedutep3 == 1) 
                    {
                        // Seat 3 holds a single card, so its first non-null slot is thrown.
                        if(mazzocarte.cartep3[0] != null) 
                        {
                            cartadalanciare = 0;
                        }
                        else if(mazzocarte.cartep3[1] != null)
                        {
                            cartadalanciare = 1;
                        }
                        else if(mazzocarte.cartep3[2] != null)
                        {
                            cartadalanciare = 2;
                        }
                    }
                    else 
                    {
                        // Reached when no slot can take and possedutep3 is not 1.
                        cartadalanciare = Random.Range(0, 3);
                    }
                }
                
                // Se la carta selezionata tra le 3 non è nulla e se non mi sono già lanciato e se il secondo player non ha scelto la carta da lanciare
                if(mazzocarte.cartep3[cartadalanciare] != null && !lanciata && !mazzocarte.libero) 
                {
                    mazzocarte.lanciate++;                                                          // Contatore delle carte lanciate
                    mazzocarte.possedutep3--;                                                       // Diminuisco di uno le carte possedute 
                    // The destination cell comes from findTarget, and its index in briscolapos is
                    // reused as the bucket index below.
                    Transform dest = mazzocarte.findTarget().transform;                             // Destinazione dove sarà portata la carta scelta
                    if(dest != null) 
                    {
                        mazzocarte.cartep3[cartadalanciare].GetComponent<movetotargetbriscola>().target = dest;  // Assegnazione della destinazione alla posizione
                    }
                    
                    int x = System.Array.IndexOf(mazzocarte.briscolapos, dest.gameObject);    // Valore di x posizione corrente in cui è stata trovata la prima cella vuota
                    mazzocarte.bucket[x] = mazzocarte.cartep3[cartadalanciare];
                    mazzocarte.cartep3[cartadalanciare].GetComponent<movetotargetbriscola>().movenabled = true; // Attivo lo spostamento di posizione della carta
                    // Faccio iniziare il trasferimento della carta
                    mazzocarte.cartep3[cartadalanciare].GetComponent<movetotargetbriscola>().checkpresa = true;

                    mazzocarte.cartep3[cartadalanciare].GetComponent<carta>().GetChild("Button-carta").GetComponent<makerndsound>().EmitRndSound();

                    mazzocarte.lastdropped = mazzocarte.cartep3[cartadalanciare];                   // Memorizzo l'ultima carta lanciata
                    mazzocarte.lastdropped.GetComponent<carta>().giracarta();                       // Metto la carta visibile a schermo
                    // The slot is emptied only after lastdropped holds the card.
                    mazzocarte.cartep3[cartadalanciare] = null;                                     // Rimuovo la carta dalle mie carte
                    lanciata = true;                                                                // Segno che il player ha lanciato
                    mazzocarte.libero = true;
                }
            }
            else if(mazzocarte.turno == 4 && mazzocarte.playertype[3] == 2)
            {
                // Seat 4 repeats the same steps with cartep4 and possedutep4.
                primacartaprende = false;
                secondacartaprende = false;
                terzacartaprende = false;

                inb = mazzocarte.Counttempbucet(mazzocarte.bucket);

                if(lanciata == false) 
                {
                    ttspeed.timerActive = true;
                }

                // Durante la sua lancio della carta
                if(!lanciata && !mazzocarte.libero) 
                {
                    cartadalanciare = -1;
                    cercapresa();

                    if(primacartaprende && secondacartaprende) 
                    {
                        if(mazzocarte.cartep4[0].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 0;
                        }
                        else if(mazzocarte.cartep4[1].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 1;
                        }
                        else if(mazzocarte.cartep4[0].GetComponent<carta>().valore > mazzocarte.cartep4[1].GetComponent<carta>().valore) 
                        {
                            cartadalanciare = 0;
                        }
                        else 
                        {
                            cartadalanciare = 1;
                        }
                    }
                    else if(secondacartaprende && terzacartaprende) 
                    {
                        if(mazzocarte.cartep4[1].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 1 ;
                        }
                        else if(mazzocarte.cartep4[2].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 2;
                        }
                        else if(mazzocarte.cartep4[1].GetComponent<carta>().valore > mazzocarte.cartep4[2].GetComponent<carta>().valore) 
                        {
                            cartadalanciare = 1;
                        }
                        else 
                        {
                            cartadalanciare = 2;
                        }
                    }
                    else if(primacartaprende && terzacartaprende) 
                    {
                        if(mazzocarte.cartep4[0].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 0;
                        }
                        else if(mazzocarte.cartep4[2].GetComponent<carta>().valore == 7)
                        {
                            cartadalanciare = 2;
                        }
                        else if(mazzocarte.cartep4[0].GetComponent<carta>().valore > mazzocarte.cartep4[2].GetComponent<carta>().valore) 
                        {
                            cartadalanciare = 0;
                        }
                        else 
                        {
                            cartadalanciare = 2;
                        }
                    }
                    else if(primacartaprende && mazzocarte.cartep4[0] != null) 
                    {
                        cartadalanciare = 0;
                    }
                    else if(secondacartaprende && mazzocarte.cartep4[1] != null) 
                    {
                        cartadalanciare = 1;
                    }
                    else if(terzacartaprende && mazzocarte.cartep4[2] != null) 
                    {
                        cartadalanciare = 2;
                    }
                    else if(mazzocarte.possedutep4 == 1) 
                    {
                        if(mazzocarte.cartep4[0] != null) 
                        {
                            cartadalanciare = 0;
                        }
                        else if(mazzocarte.cartep4[1] != null)
                        {
                            cartadalanciare = 1;
                        }
                        else if(mazzocarte.cartep4[2] != null)
                        {
                            cartadalanciare = 2;
                        }
                    }
                    else 
                    {
                        // Random fallback for seat 4. A null slot skips the throw for this frame,
                        // and the choice repeats on the next frame.
                        cartadalanciare = Random.Range(0, 3);
                    }
                }
                
                // Se la carta selezionata tra le 3 non è nulla e se non mi sono già lanciato e se il secondo player non ha scelto la carta da lanciare
                if(mazzocarte.cartep4[cartadalanciare] != null && !lanciata && !mazzocarte.libero) 
                {
                    mazzocarte.lanciate++;                                                          // Contatore delle carte lanciate
                    mazzocarte.possedutep4--;                                                       // Diminuisco di uno le carte possedute
                    Transform dest = mazzocarte.findTarget().transform;                             // Destinazione dove sarà portata la carta scelta
                    if(dest != null) 
                    {
                        mazzocarte.cartep4[cartadalanciare].GetComponent<movetotargetbriscola>().target = dest;  // Assegnazione della destinazione alla posizione
                    }
                    
                    // bucket and briscolapos stay aligned by index, as in the other two seats.
                    int x = System.Array.IndexOf(mazzocarte.briscolapos, dest.gameObject);    // Valore di x posizione corrente in cui è stata trovata la prima cella vuota
                    mazzocarte.bucket[x] = mazzocarte.cartep4[cartadalanciare];
                    mazzocarte.cartep4[cartadalanciare].GetComponent<movetotargetbriscola>().movenabled = true; // Attivo lo spostamento di posizione della carta
                    // Faccio iniziare il trasferimento della carta
                    mazzocarte.cartep4[cartadalanciare].GetComponent<movetotargetbriscola>().checkpresa = true;    

                    mazzocarte.cartep4[cartadalanciare].GetComponent<carta>().GetChild("Button-carta").GetComponent<makerndsound>().EmitRndSound();
                    
                    mazzocarte.lastdropped = mazzocarte.cartep4[cartadalanciare];                   // Memorizzo l'ultima carta lanciata
                    mazzocarte.lastdropped.GetComponent<carta>().giracarta();                       // Metto la carta visibile a schermo
                    mazzocarte.cartep4[cartadalanciare] = null;                                     // Rimuovo la carta dalle mie carte
                    lanciata = true;                                                                // Segno che il player ha lanciato
                    // libero is shared, so from here on no seat branch chooses or throws until it
                    // is cleared.
                    mazzocarte.libero = true;
                }
            }   
        }
    }

    /// <summary>
    /// Tests each non-null hand slot of the seat given by turno against every contiguous run of
    /// table cells from bucket[0] to bucket[x-1]. Here x is the table count capped at 4. A slot's
    /// flag is set when its card's valore equals the run's total. Null cells inside a run add
    /// nothing, and a run that starts on a null cell never matches.
    /// </summary>
    public void cercapresa() {
        int numcarte = mazzocarte.Counttempbucet(mazzocarte.bucket);
        int y;
        int x;

        // The cap keeps every run within the first four bucket cells. A count of 0 makes x 0, so
        // the while loops do not run and no flag is set.
        if(numcarte >= 4) {
            x = 4;
        }
        else {
            x = numcarte;
        }

        // Any turno other than 2, 3 or 4 leaves all three flags unchanged.
        if(mazzocarte.turno == 2) {
            if(mazzocarte.cartep2[0] != null) 
            {
                // The while shrinks the run's end x from the cap down to 1, and the for moves its
                // start k from 0 to x-1, so every contiguous run is tried. Example with bucket
                // valore 2, 3, 5 and count 3: the runs total 10, 8, 5, then 5, 3, then 2. A hand
                // card of 5 matches, and one of 7 does not, because 2 and 5 are not next to each
                // other.
                while(x > 0) {
                    // The flag is set when any window matches; Update clears it before the call.
                    for(int k = 0; x - k > 0; k++) 
                    {
                        sommavalore = 0;
                        // y starts after k, so bucket[k] is left out of this sum and added in the
                        // test below.
                        for(y = k + 1; y < x; y++) 
                        {
                            if(mazzocarte.bucket[y] != null)
                            sommavalore = sommavalore + mazzocarte.bucket[y].GetComponent<carta>().valore;
                        }

                        // The loops do not stop at the first match; they go on through every
                        // remaining run, and a true flag is never turned back to false.
                        if(mazzocarte.bucket[k] != null && mazzocarte.cartep2[0].GetComponent<carta>().valore == mazzocarte.bucket[k].GetComponent<carta>().valore + sommavalore) 
                        {
                            primacartaprende = true;
                        }
                    }
                    // Narrowing the end drops the last cell, so the next pass tries shorter runs.
                    x--;
                }
            }

            // The loop above leaves x at 0, so x is recomputed before each slot. Without this step
            // the second and third slots would never be tested.
            if(numcarte >= 4) {
                x = 4;
            }
            else {
                x = numcarte;
            }

            if(mazzocarte.cartep2[1] != null) 
            {
                while(x > 0) {
                    for(int k = 0; x - k > 0; k++) 
                    {
                        sommavalore = 0;
                        for(y = k + 1; y < x; y++) 
                        {
                            if(mazzocarte.bucket[y] != null)
                            sommavalore = sommavalore + mazzocarte.bucket[y].GetComponent<carta>().valore;
                        }

                        if(mazzocarte.bucket[k] != null && mazzocarte.cartep2[1].GetComponent<carta>().valore == mazzocarte.bucket[k].GetComponent<carta>().valore + sommavalore) 
                        {
                            secondacartaprende = true;
                        }
                    }
                    x--;
                }
            }

            // The same reset is needed before the third slot.
            if(numcarte >= 4) {
                x = 4;
            }
            else {
                x = numcarte;
            }

            if(mazzocarte.cartep2[2] != null) 
            {
                while(x > 0) {
                    for(int k = 0; x - k > 0; k++) 
                    {
                        sommavalore = 0;
                        for(y = k + 1; y < x; y++) 
                        {
                            if(mazzocarte.bucket[y] != null)
                            sommavalore = sommavalore + mazzocarte.bucket[y].GetComponent<carta>().valore;
                        }

                        if(mazzocarte.bucket[k] != null && mazzocarte.cartep2[2].GetComponent<carta>().valore == mazzocarte.bucket[k].GetComponent<carta>().valore + sommavalore) 
                        {
                            terzacartaprende = true;
                        }
                    }
                    x--;
                }
            }
        }
        else if(mazzocarte.turno == 3) {
            // Same search for seat 3's hand; x still holds the capped count set at the top of the
            // method.
            if(mazzocarte.cartep3[0] != null) 
            {
                while(x > 0) {
                    for(int k = 0; x - k > 0; k++) 
                    {
                        sommavalore = 0;
                        for(y = k + 1; y < x; y++) 
                        {
                            if(mazzocarte.bucket[y] != null)
                            sommavalore = sommavalore + mazzocarte.bucket[y].GetComponent<carta>().valore;
                        }

                        if(mazzocarte.bucket[k] != null && mazzocarte.cartep3[0].GetComponent<carta>().valore == mazzocarte.bucket[k].GetComponent<carta>().valore + sommavalore)
                        {
                            primacartaprende = true;
                        }
                    }
                    x--;
                }
            }

            // Reset x for seat 3's second slot.
            if(numcarte >= 4) {
                x = 4;
            }
            else {
                x = numcarte;
            }

            if(mazzocarte.cartep3[1] != null) 
            {
                while(x > 0) {
                    for(int k = 0; x - k > 0; k++) 
                    {
                        sommavalore = 0;
                        for(y = k + 1; y < x; y++) 
                        {
                            if(mazzocarte.bucket[y] != null)
                            sommavalore = sommavalore + mazzocarte.bucket[y].GetComponent<carta>().valore;
                        }

                        if(mazzocarte.bucket[k] != null && mazzocarte.cartep3[1].GetComponent<carta>().valore == mazzocarte.bucket[k].GetComponent<carta>().valore + sommavalore) 
                        {
                            secondacartaprende = true;
                        }
                    }
                    x--;
                }
            }

            // Reset x for seat 3's third slot.
            if(numcarte >= 4) {
                x = 4;
            }
            else {
                x = numcarte;
            }

            if(mazzocarte.cartep3[2] != null) 
            {
                while(x > 0) {
                    for(int k = 0; x - k > 0; k++) 
                    {
                        sommavalore = 0;
                        for(y = k + 1; y < x; y++) 
                        {
                            if(mazzocarte.bucket[y] != null)
                            sommavalore = sommavalore + mazzocarte.bucket[y].GetComponent<carta>().valore;
                        }

                        if(mazzocarte.bucket[k] != null && mazzocarte.cartep3[2].GetComponent<carta>().valore == mazzocarte.bucket[k].GetComponent<carta>().valore + sommavalore) 
                        {
                            terzacartaprende = true;
                        }
                    }
                    x--;
                }
            }
        }
        else if(mazzocarte.turno == 4) {
            // Same search for seat 4's hand, writing the same three flags that Update reads right
            // after the call.
            if(mazzocarte.cartep4[0] != null) 
            {
                while(x > 0) {
                    for(int k = 0; x - k > 0; k++) 
                    {
                        sommavalore = 0;
                        for(y = k + 1; y < x; y++) 
                        {
                            if(mazzocarte.bucket[y] != null)
                            sommavalore = sommavalore + mazzocarte.bucket[y].GetComponent<carta>().valore;
                        }

                        if(mazzocarte.bucket[k] != null && mazzocarte.cartep4[0].GetComponent<carta>().valore == mazzocarte.bucket[k].GetComponent<carta>().valore + sommavalore) 
                        {
                            primacartaprende = true;
                        }
                    }
                    x--;
                }  
            }

            // Reset x for seat 4's second slot.
            if(numcarte >= 4) {
                x = 4;
            }
            else {
                x = numcarte;
            }

            if(mazzocarte.cartep4[1] != null) 
            {
                while(x > 0) {
                    for(int k = 0; x - k > 0; k++) 
                    {
                        sommavalore = 0;
                        for(y = k + 1; y < x; y++) 
                        {
                            if(mazzocarte.bucket[y] != null)
                            sommavalore = sommavalore + mazzocarte.bucket[y].GetComponent<carta>().valore;
                        }

                        if(mazzocarte.bucket[k] != null && mazzocarte.cartep4[1].GetComponent<carta>().valore == mazzocarte.bucket[k].GetComponent<carta>().valore + sommavalore) 
                        {
                            secondacartaprende = true;
                        }
                    }
                    x--;
                }
            }

            // Reset x for seat 4's third slot.
            if(numcarte >= 4) {
                x = 4;
            }
            else {
                x = numcarte;
            }

            if(mazzocarte.cartep4[2] != null) 
            {
                while(x > 0) {
                    for(int k = 0; x - k > 0; k++) 
                    {
                        sommavalore = 0;
                        for(y = k + 1; y < x; y++) 
                        {
                            if(mazzocarte.bucket[y] != null)
                            sommavalore = sommavalore + mazzocarte.bucket[y].GetComponent<carta>().valore;
                        }

                        // A match on slot 2 sets terzacartaprende, which Update combines with the
                        // other two flags to pick which card to throw.
                        if(mazzocarte.bucket[k] != null && mazzocarte.cartep4[2].GetComponent<carta>().valore == mazzocarte.bucket[k].GetComponent<carta>().valore + sommavalore) 
                        {
                            terzacartaprende = true;
                        }
                    }
                    x--;
                }
            }
        }
    }
}
