using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


namespace ExitGames.UtilityScripts
{
    /// <summary>
    /// This script enables a Button inside a ScrollView / ListView to scroll that view when dragging.
    /// 
    /// This component must be on the same GameObject as the Button.
    /// The hosting scroll component has to be in the hierarchy above.
    /// </summary>
    /// <remarks>
    /// If we disable the ScrollRect while dragging, the effect of blocked scrolling stops. 
    /// Also, the target position will be reset back to the content's current position therefor content will not "jump" when we re-enable the ScrollRect.
    /// </remarks>
    public class ButtonInsideScrollList : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        ScrollRect scrollRect;  // hosting scroll view

        private void Start()
        {
            // Stays null when no ScrollRect is above this button, and both handlers then do
            // nothing.
            scrollRect = GetComponentInParent<ScrollRect>();
        }

        void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
        {
            if (this.scrollRect != null)
            {
                // Stopping movement first keeps leftover inertia from moving the content once
                // scrolling is switched back on.
                this.scrollRect.StopMovement();
                this.scrollRect.enabled = false;
            }
        }

        void IPointerUpHandler.OnPointerUp(PointerEventData eventData)
        {
            // Re-enables only what the pointer-down disabled, so the view scrolls again after
            // release.
            if(this.scrollRect != null && this.scrollRect.enabled == false)
                this.scrollRect.enabled = true;
        }
    }
}
