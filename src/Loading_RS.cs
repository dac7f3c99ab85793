/*
 * Waits until the scene named by levelName is fully streamed, then loads it. Update checks the
 * stream progress every frame, and LoadLevel is invoked once it reports 1.
 */
using UnityEngine;

public class Loading_RS : MonoBehaviour
{

    /// <summary>
    /// Static, so it keeps its value across scene loads. It starts as "Menu".
    /// </summary>
    public static string levelName = "Menu";

    float buildTextureWidth = 1280;
    float buildTextureHeight = 800;

    void Start()
    {

    }

    void Update()
    {
        if (Application.GetStreamProgressForLevel(levelName) == 1)
        {
            Invoke("LoadLevel", 0f);
        }
    }

    void LoadLevel()
    {
        Debug.Log(levelName);
        Application.LoadLevel(levelName);
    }

    void GuiTextureResizer(GUITexture guiTextureName, float textureWidth, float textureHeight)
    {
        // Scales a texture of the given pixel size from the 1280×800 design size to the current
        // screen.
        guiTextureName.pixelInset = new Rect(0, 0, (Screen.width) * ((textureWidth / buildTextureWidth)), Screen.height * (textureHeight / buildTextureHeight));
    }



}
