public interface LocalUI
{
    /// <summary>
    /// True selects English and false selects Russian, the two languages the Local components hold.
    /// </summary>
    void switchLanguage(bool english);
}
