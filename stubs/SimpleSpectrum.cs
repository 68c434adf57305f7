// Plain stand-in for the SimpleSpectrum audio visualiser (a renderer, not rebuilt): it only keeps
// the two colours that circulcontr sets.
using UnityEngine;

public class SimpleSpectrum : MonoBehaviour
{
    public Color colorMin, colorMax;
}
