/*
 * Swaps the color of the Text on this GameObject to HoverColor when the pointer enters and back to
 * NormalColor when it leaves. Awake caches that Text, so the pointer handlers depend on Awake
 * having run first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


namespace ExitGames.UtilityScripts
{
    [RequireComponent(typeof(Text))]
    public class TextButtonTransition : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        Text _text;
        public Color NormalColor = Color.white;
        public Color HoverColor = Color.black;

        public void Awake()
        {
            this._text = GetComponent<Text>();
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            this._text.color = this.HoverColor;
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            this._text.color = this.NormalColor;
        }
    }
}
