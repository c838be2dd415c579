// Stand-in for the native share plug-in: writes out what would be shared.
using System;

public static class SocialNetworks
{
    public static void ShareURL(string title, string url)
    {
        Console.WriteLine("Share: " + title + " " + url);
    }
}
