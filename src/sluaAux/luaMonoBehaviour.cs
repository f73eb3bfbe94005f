using UnityEngine;

namespace sluaAux
{
    /// <summary>
    /// The component a Lua-driven object carries; ParticleAdjustor looks for it in its parents.
    /// </summary>
    public class luaMonoBehaviour : MonoBehaviour
    {
    }
}
