/// <summary>
/// A toggle of the language panel: it is on for the current language, and turning it on sets the language.
/// </summary>
public class LangToggle : ToggleButton {
    public Languages.Language lang;

    void OnEnable()
    {
        SetToggle(Languages.GetLanguage() == lang);
    }

    protected override void OnValueChanged(bool val)
    {
        if (val)
            Languages.SetLanguage(lang);
    }
}
