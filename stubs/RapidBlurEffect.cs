// Stand-in for the RapidBlurEffect camera image effect (a renderer, not rebuilt): switched by enabled only.
using UnityEngine;

public class RapidBlurEffect : MonoBehaviour
{
}
