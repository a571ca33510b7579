/*
 * On click, sets the NGUI Localization language to languagename and then, if rf is assigned, sends
 * it OnView, which therefore runs with the new language.
 */
using UnityEngine;

public class changelanguage : MonoBehaviour
{
    public rulesfiller rf;
    public string languagename;

    private void Start()
    {

    }

    private void Update()
    {

    }

    private void OnClick()
    {
        Localization.language = languagename;
        if (rf != null)
            rf.SendMessage("OnView");
    }
}
