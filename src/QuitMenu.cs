/*
 * Slides a quit-confirmation panel in and out over a fading backdrop, toggled by Escape through
 * KeyListener or by the Cancel button, and quits the application on OK. ShowMenu flips the shown
 * flag and builds a DOTween sequence that moves the panel and fades the backdrop together, then
 * calls OnAnimationComplete. The backdrop object is switched on before a show starts but switched
 * off only after a hide has finished, so it stays visible while fading out. Start sets the hidden
 * state: panel 1000 units up, backdrop fully transparent, raycaster off.
 */
using UnityEngine;
using UnityEngine.UI;
using FenveFen;

using DG.Tweening;

public partial class QuitMenu : MonoBehaviour
{
    /*
    The script is responcible for the quit menu
    To use this script, you need canvas and mask with this script and script KeyListener
    */
    private bool isMoving;
    private bool menuShown;
    public GraphicRaycaster PanelRaycaster;
    public GameObject BackObject;
    public RectTransform QuitMenuPanel;
    public Image BackPanel;
    Vector2 MenuShift = new Vector2(0f, 1000f);
    float TargetAlpha = 0.8f;
    float AnimationDuration = 0.25f;
    Sequence seq;
    public void ProcessKey(KeyCode key)
    {
        if (key == KeyCode.Escape)
            ShowMenu();
    }

    void Awake()
    {
    }

    void Start()
    {
        BackObject.SetActive(false);
        PanelRaycaster.enabled = false;
        BackPanel.color = new Color(0f, 0f, 0f, 0f);
        QuitMenuPanel.localPosition = MenuShift;
        isMoving = menuShown = false;
    }

    void OnEnable()
    {
        KeyListener.OnKeyPressed += ProcessKey; 
    }
    void OnDisable()
    {
        KeyListener.OnKeyPressed -= ProcessKey; 
    }

    public void ShowMenu()
    {
        // Killing a running sequence lets a second press reverse the panel from wherever it is,
        // instead of two tweens fighting over it.
        if (seq != null && isMoving)
            seq.Kill();
        menuShown = !menuShown;
        isMoving = true;
        if (menuShown)
            BackObject.SetActive(true);
        PanelRaycaster.enabled = menuShown;
        seq = DOTween.Sequence();
        seq.Join(QuitMenuPanel.DOLocalMove(menuShown ? Vector3.zero : (Vector3)MenuShift, AnimationDuration));
        seq.Join(BackPanel.DOFade(menuShown ? TargetAlpha : 0f, AnimationDuration));
        seq.AppendCallback(OnAnimationComplete);
    }

    //Button to quit
    public void OkPressed()
    {
        Application.Quit();
    }

    public void CancelPressed()
    {
        ShowMenu();
    }
    //End. Button to quit

    void OnAnimationComplete()
    {
        isMoving = false;
        if (!menuShown)
        {
            BackObject.SetActive(false);
        }
    }
}
