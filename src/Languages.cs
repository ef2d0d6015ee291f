public static class Languages
{
    public enum Language
    {
        English,
        Russian,
        French,
        Portuguese,
        Spanish
    }

    static Language current_language = Language.English;

    public static Language GetLanguage()
    {
        return current_language;
    }

    public static void SetLanguage(Language lang)
    {
        current_language = lang;
    }
}
