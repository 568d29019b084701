using UnityEngine;

// Drags the tools of its surgery scene; filled in by its own change.
[RequireComponent(typeof(BoxCollider))]
public class Drag3 : MonoBehaviour
{
    public int i;
    public int s;
}
