// Stand-in for the ads manager: ads are not shown here, the type only.
using UnityEngine;

public class gestoreads : MonoBehaviour
{
}
