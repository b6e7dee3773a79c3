// Stand-in for the mod loader's API (CementTools): the base class of mods, and the loader's
// settings, which the host sets.
namespace CementTools
{
    public class CementMod : UnityEngine.MonoBehaviour { }

    public class Cement
    {
        public static Cement Singleton = new Cement();
        public string MODBIN_PATH;
    }
}
