using UnityEngine;

public class CursorChanger : MonoBehaviour
{
    public Texture2D cursor; // Hier ziehst du deine gewünschte Cursorgrafik ein

    void Start()
    {
        // Hotspot (0,0) is the texture's top-left corner, the point that registers clicks.
        Cursor.SetCursor(cursor, new Vector2(0, 0), CursorMode.Auto);
    }
}
