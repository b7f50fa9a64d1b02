/*
 * Holds the input switch that IsClickTaken checks, and reads the mouse as the pointer.
 */
using UnityEngine;

/// <summary>
/// 输入开关和指针
/// </summary>
public class InputManager
{
    private bool enable = true;

    public bool GetState()
    {
        return enable;
    }

    public void SetEnable(bool ok)
    {
        enable = ok;
    }

    //指针位置，屏幕坐标，左上角为原点
    public Vector3 GetPointer()
    {
        // Flips y from Unity's bottom-left origin: on a 720-high screen, mouse y 700 becomes 20.
        return new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0);
    }

    public bool IsPointerDown()
    {
        return Input.GetMouseButton(0);
    }
}
