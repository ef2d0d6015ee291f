/*
 * Slides its own RectTransform by one width or height along slide_direction and turns an optional
 * arrow 180 degrees, switching between open and closed on each ShowMenu call. When the panel
 * contains a ScrollRect with LangToggle children, opening it also scrolls the list to the toggle
 * for the current language. Awake finds the RectTransform and scroller, and Start then runs Init,
 * which puts the panel back into the closed state at position zero. A press during an animation
 * kills the running sequence and reverses from the current position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SlidingPanel : MonoBehaviour {
    protected bool sliderShown;
    protected bool isMoving;
    /*
    The script control the motion of the sliding element, which can be a text panel, a language panel, etc.
    */
    protected RectTransform Slider;
    public RectTransform Rotator;//element which can rotate, for example, arrow
    ScrollRect scroller;

    [Tooltip("Set y = 1 to slide up or y = -1 to slide down")]
    public Vector2 slide_direction;
    public float scroll_pos;
    public LangToggle[] children;
    public float sliderDeuration = 0.5f;
    Sequence seq;
    
    void Update(){
        // Copies the scroll position into the public field every frame, but only for panels that
        // have a scroller.
        if (scroller)
        scroll_pos = scroller.verticalNormalizedPosition;
    }

    void Awake()
    {
        Slider = GetComponent<RectTransform>();
        scroller = GetComponentInChildren<ScrollRect>();
    }

    public virtual void Init() {
        if (scroller != null)
        {
            children = scroller.content.GetComponentsInChildren<LangToggle>();
        }
        else
            Debug.Log("Scroller is null, not lang panel");
        isMoving = sliderShown = false;
        if (Rotator !=null)
            Rotator.localRotation = Quaternion.identity;
        if (Slider != null)
            Slider.localPosition = Vector3.zero;
    }

    void Start()
    {
        Init();
    }

    public void ShowMenu() {
        if (seq != null && isMoving)
        seq.Kill();
        sliderShown = !sliderShown;
        // The current language is looked up only when opening a panel that has children; if no
        // child matches, index stays -1 and the list does not scroll.
        if (sliderShown && scroller != null && children!=null && children.Length!=0)
        {
            Languages.Language lang = Languages.GetLanguage();
            int index = -1;
            for (int i = 0; i < children.Length; i++)
            {
                if (children[i].lang == lang)
                {
                    index = i;
                    break;
                }
            }
            if (index >= 0)
                StartCoroutine(ScrollToActive(GetScrollPos(index)));
        }
        isMoving = true;
        seq = DOTween.Sequence();
        if (Rotator != null)
        seq.Join(Rotator.DOLocalRotate(!sliderShown ? Vector3.zero : new Vector3(0, 0, 180), sliderDeuration));
        // The open offset is the panel size times the direction, e.g. a height of 400 with
        // slide_direction (0, -1) moves it to (0, -400); closing returns it to zero, and the true
        // argument snaps to whole units.
        if (Slider != null)
        seq.Join(Slider.DOLocalMove(new Vector2(!sliderShown ? 0f : Slider.rect.width * slide_direction.x, !sliderShown ? 0f : Slider.rect.height * slide_direction.y), sliderDeuration, true).SetEase(Ease.OutSine));
        seq.AppendCallback(() =>
        {
            isMoving = false;
        });

    }

    float GetScrollPos(int active_item) {
        float position = 0f;
        // The first item maps to the top (1), the last to the bottom (0), and the rest to
        // 1 - i/(n - 1); for example, item 2 of 5 gives 0.5.
        if (active_item == 0)
            position = 1f;
        else if (active_item == children.Length - 1)
            position = 0f;
        else
            position = 1f - ((float)active_item / (children.Length - 1));
        return position;
    }

    IEnumerator ScrollToActive(float pos) {
        // The scroll position is applied at the end of the frame rather than at the moment the
        // panel starts opening.
        yield return new WaitForEndOfFrame();
        scroller.verticalNormalizedPosition = pos;
    }

}
