/*
 * Data asset for an inspector readme: an icon, a title, a layout flag, and sections that each hold
 * a heading, text, link text and url.
 */
using UnityEngine;

#pragma warning disable 0649
#pragma warning disable IDE1006

public class Readme : ScriptableObject
{
    public Texture2D icon;
    public string title;
    public Section[] sections;
    public bool loadedLayout;

    [System.Serializable]
    public class Section
    {
        public string heading, text, linkText, url;
    }
}
