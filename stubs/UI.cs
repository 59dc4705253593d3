// Stand-in for Unity's UI events and the TextMeshPro package (not Unity itself; see README.md).
// As the stand-in of the screen, a label writes its object's name and its new text, or its new
// colour, to the console whenever they change.
using System;
using UnityEngine;

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
}

namespace TMPro
{
    public class TextMeshProUGUI : Behaviour
    {
        string shown = "";
        Color shownColor = Color.white;

        public string text
        {
            get => shown;
            set
            {
                if (value == shown) return;
                shown = value;
                Console.WriteLine("[" + name + "] " + value);
            }
        }

        public Color color
        {
            get => shownColor;
            set
            {
                if (value.Equals(shownColor)) return;
                shownColor = value;
                Console.WriteLine("[" + name + "] colour " + value);
            }
        }
    }

    public class TMP_Dropdown : Behaviour
    {
        public int value;
    }
}
