/// <summary>
/// Values of xGameVar.Language and xGameVar.GameLanguage, numbered as LANGUAGE is; 4 (PL) has no
/// system language mapped to it.
/// </summary>
public enum eLanguage
{
    ENGLISH = 0,
    FRENCH = 1,
    GERMAN = 2,
    SPANISH = 3,
    ITALIAN = 5
}
