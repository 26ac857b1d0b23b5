// Stand-in for the program's hidden-string decoder: SERT hands its string back unchanged,
// so the hidden defaults in AppSettings stay as they are written.
public static class Module1
{
    public static string SERT(string text, int key)
    {
        return text;
    }
}
