/*
 * Turns pointer drags inside a rectangle into a vertical scroll offset for a list. SliderUpDown is
 * meant to be called every frame: it converts the pointer into window coordinates, starts a drag
 * only when a press begins inside rect, adds each frame's vertical movement to offset, and clamps
 * the result. SetFoucs switches the input off and ends any drag in progress.
 */
using UnityEngine;

namespace Utility
{
    /// <summary>
    /// 上下拖动的列表：指针在区域内按下拖动时改变列表的偏移，偏移不超出内容
    /// </summary>
    public class SliderControl
    {
        private Rect rect;
        private InputManager inputManager;
        private bool isFocus = true;
        private bool isDragging = false;
        private float lastY;
        private float offset;

        //rect是所在窗口内的区域
        public SliderControl(Rect rect, InputManager inputManager)
        {
            this.rect = rect;
            this.inputManager = inputManager;
        }

        //contentHeight 列表总高度，top 列表顶端的偏移，isReset 回到顶端
        public float SliderUpDown(float contentHeight, float top, bool isReset)
        {
            if (isFocus && inputManager.IsPointerDown())
            {
                // The pointer is shifted by the position of whichever window GetCurrentGUI
                // returns, because rect is relative to its window.
                GuiData window = Control.guiManager.GetCurrentGUI().GetGUIData();
                Vector3 pointer = inputManager.GetPointer();
                pointer.x -= window.x;
                pointer.y -= window.y;
                if (isDragging)
                {
                    offset += pointer.y - lastY;
                }
                else
                {
                    // A drag starts only when the press lands inside rect; after that it continues
                    // while the pointer stays down, even outside rect.
                    isDragging = rect.Contains(pointer);
                }
                // lastY is updated on every pressed frame, so the first drag frame adds nothing
                // and each later frame adds only the movement since the previous one.
                lastY = pointer.y;
            }
            else
            {
                isDragging = false;
            }

            // With top 0, contentHeight 500 and a rect height of 200, min is -300; content shorter
            // than rect gives min = top, so the list cannot move.
            float min = top - System.Math.Max(0, contentHeight - rect.height);
            // The offset always ends up in [min, top], and isReset returns it to top.
            offset = isReset ? top : System.Math.Min(top, System.Math.Max(min, offset));
            return offset;
        }

        public void SetFoucs(bool ok)
        {
            isFocus = ok;
            if (!ok)
            {
                isDragging = false;
            }
        }
    }
}
