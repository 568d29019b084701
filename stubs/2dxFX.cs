// Stand-in for the 2DxFX plug-in: the lightning shader effect, a plain component here (there is
// no renderer to draw it).
using UnityEngine;

public class _2dxFX_Lightning : MonoBehaviour { }
