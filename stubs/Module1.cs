// Stand-in for the program's string hider: it returns its text unchanged and decodes nothing.
public static class Module1
{
    public static string SERT(string text, int key) => text;
}
