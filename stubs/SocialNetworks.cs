// Stand-in for the phone's share sheet (a native share plug-in): writes what is shared to the log.
public static class SocialNetworks
{
    public static void ShareURL(string title, string url) => UnityEngine.Engine.Log("share: " + title + " " + url);
}
