/*
 * Base for toggle controls. Awake caches the Toggle and an optional ButtonClickSound, subscribes
 * the overridable OnValueChanged hook and can center the pivot. SetToggle turns the click-sound
 * component off around the isOn assignment, so a change made in code still reaches OnValueChanged
 * while that component is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleButton : MonoBehaviour {
    protected ButtonClickSound clicker;
    protected Toggle toggle;

    public bool center_pivot = true;
    protected virtual void Awake()
    {
        toggle = GetComponent<Toggle>();
        toggle.onValueChanged.AddListener(OnValueChanged);//listener
        clicker = GetComponent<ButtonClickSound>();
        if (center_pivot)
        {
            RectTransform rt = GetComponent<RectTransform>();
            rt.pivot = new Vector2(.5f, .5f); 
        }
    }

    protected virtual void OnValueChanged(bool val) { }

    /// <summary>
    /// method to assign value to toggle silently (without animation and sound)
    /// </summary>
    protected void SetToggle(bool param) {
        EnableClicker(false);
        toggle.isOn = param;
        EnableClicker(true);
    }

    void EnableClicker(bool param) {
        if (clicker!=null)
        clicker.enabled = param;
    }
}
