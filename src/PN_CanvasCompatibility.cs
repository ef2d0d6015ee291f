/*
 * Button handlers that forward clicks to the push service singleton: NewsBtn switches to the Push
 * scene only when PSShowNews(true) returns true, and ActionBtn logs and runs the service action.
 */
using UnityEngine;
using FenveFen;
using UnityEngine.SceneManagement;

public class PN_CanvasCompatibility : MonoBehaviour
{// Canvas Compatibility
    private void OnEnable()
    {
    }
    public void NewsBtn()
    {
        if (ObtavelPushService.Instance.PSShowNews(true))
        {
            SceneLoader.Instance.SwitchToScene(Scenes.Push);
        }
    }

    public void ActionBtn()
    {
        Debug.Log("ActionBtn");
        ObtavelPushService.Instance.PSRunAction();
    }


}
