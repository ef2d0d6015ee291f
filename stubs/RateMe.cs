// Stand-in for the RateMe plugin's rating dialogue: it only says that the dialogue was shown.
using UnityEngine;

namespace RateMePlugin
{
    public class RateMeModule
    {
        public static RateMeModule Instance { get; } = new RateMeModule();

        public void ShowDialogue(bool show) { Debug.Log("[rate me] dialogue shown"); }
    }
}
