/*
 * On OnView, puts regoleita in the label when Localization.language is exactly Italian, and
 * regoleeng for any other value.
 */
using UnityEngine;

// Mostra le regole nella lingua corrente
public class rulesfiller : MonoBehaviour
{
    public UILabel regole;
    public string regoleita;
    public string regoleeng;

    void OnView()
    {
        if (Localization.language == "Italian")
        {
            regole.text = regoleita;
        }
        else
        {
            regole.text = regoleeng;
        }
    }
}
