namespace CommonLib
{
    public enum LanguageType
    {
        Korean,
        English,
        Thai,
        Chinese,
        Chinese_Simple,
        Japanese,
        Indonesia,
    }

    /// <summary>
    /// The shared files name no nationality; NationalityComparer keys on its values.
    /// </summary>
    public enum Nationality
    {
    }
}
