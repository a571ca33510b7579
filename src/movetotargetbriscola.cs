using UnityEngine;

// Sposta la carta verso la sua destinazione; all'arrivo di una carta lanciata controlla la presa
public class movetotargetbriscola : MonoBehaviour
{
    public Transform target;                                            // Destinazione della carta
    public bool movenabled;                                             // La carta si sta spostando
    public bool presa;                                                  // La carta è stata presa
    public bool checkpresa;                                             // All'arrivo si controlla la presa
    public float speed = 20f;
    gestionemazzocartebriscola mazzocarte;                              // Il mazzo in cui si trova la carta

    void Start()
    {
        mazzocarte = transform.parent.GetComponent<gestionemazzocartebriscola>();
    }

    void Update()
    {
        if (movenabled && target != null)
        {
            transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
            if (transform.position == target.position)
            {
                movenabled = false;
                if (checkpresa)
                {
                    checkpresa = false;
                    mazzocarte.checkpresa();
                    // Il tavolo è di nuovo libero e il robot può lanciare
                    mazzocarte.libero = false;
                    mazzocarte.robot.GetComponent<robot>().lanciata = false;
                }
            }
        }
    }
}
