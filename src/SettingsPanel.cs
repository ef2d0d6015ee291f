using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;
using FenveFen;

public class SettingsPanel : MonoBehaviour, IExternalLink, IExternalLinkBuilder, IExternalLinkView
{
    bool pannel_shown = false;
    public RectTransform pannel;//settings panel
    public GameObject blocker;//Canvas blocker. Please, see Canvas Blocker script
    //event for videos in lang panel. The video is paused while we show settings panel  
    public delegate void Callback(bool is_shown);
    /// <summary>
    /// Static, so a single handler list is shared by every SettingsPanel instance.
    /// </summary>
    static Callback settingsShown;

    public bool contains_external_links = true;//for OBTAVEL Prototype agreement

    public float anim_duration = .2f;
    public Ease easing = Ease.InCubic;

    //Methods to add or delete callback
    
    public static event Callback OnSettingsShown
    {
        // Synchronized accessors take a lock for each add and remove on the shared static
        // delegate.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            settingsShown += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            settingsShown -= value;
        }
    }


    public void OnEnable()
    {
        // Every enable snaps the panel to hidden with no tween, so it never comes back open after
        // being re-enabled.
        ShowPannel(false, false);
        CanvasBlocker.OnClick += OnBlockerClick;
    }


    public void OnDisable()
    {
        CanvasBlocker.OnClick -= OnBlockerClick;
        // Drops the external link only while the panel is open, matching the CreateLink done on
        // show.
        if (pannel_shown)
            DestroyLink();
    }

    void OnBlockerClick()
    {
        ShowPannel(false);
    }

    //Animation of view settings panel
    void ShowPannel(bool param, bool use_tween = true)
    {
        pannel_shown = param;
        if (use_tween)
        {
            // On show, the objects are activated before the scale-up so the tween can be seen; on
            // hide they are deactivated only in OnComplete, once the scale reaches 0.
            if (pannel_shown)
                ActivatePanelObjects(pannel_shown);
            pannel.DOScale(pannel_shown ? 1 : 0, anim_duration).SetEase(easing).OnComplete(() =>
                {
                    // This checks the field at completion time rather than the argument, so when a
                    // show follows a hide before the hide finishes, the objects are left active.
                    if (!pannel_shown)
                        ActivatePanelObjects(pannel_shown);
                });
        }
        else
        {
            pannel.localScale = pannel_shown ? Vector3.one : Vector3.zero;
            ActivatePanelObjects(pannel_shown);
        }
        // Subscribers hear the new state right away, before any tween has finished.
        if (settingsShown != null)
            settingsShown(param);
        // Each show calls AddLink and each hide calls DeleteLink, including the hide that runs on
        // OnEnable.
        if (pannel_shown)
            CreateLink();
        else
            DestroyLink();
    }

    void ActivatePanelObjects(bool param)
    {
        pannel.gameObject.SetActive(param);
        blocker.SetActive(param);
    }
    //End. Animation of view setting panel

    /// <summary>
    /// Button for user
    /// The method of settings panel for user
    /// </summary>
    public void OpenSettingsPannel()
    {
        ShowPannel(!pannel_shown);
    }

    public bool IsStatic
    {
        get { return false; }
    }

    public void Show(bool param)
    {
        // Only hiding is handled; Show(true) does nothing.
        if (!param) ShowPannel(false, false);
    }

    public void CreateLink()
    {
        if (contains_external_links)
            ExternalLinksManager.Instance.AddLink(this);
    }

    public void DestroyLink()
    {
        if (contains_external_links)
            ExternalLinksManager.Instance.DeleteLink(this);
    }
}
