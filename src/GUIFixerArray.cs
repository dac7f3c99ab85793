/*
 * Scales the listed GUITextures and GUITexts to the current screen, taking 1280×800 as the design
 * size. Start records the sizes and defers GUIFixing through a zero-delay Invoke. GUIFixing
 * resizes each texture in proportion, sets each font size from the screen width, and stretches the
 * full-screen textures over the whole screen.
 */
using UnityEngine;

public class GUIFixerArray : MonoBehaviour
{
    public GUITexture[] MyGUITextures;
    public GUIText[] Texts;
    public GUITexture[] FullScreenTex;

    float GUIPageWidth;
    float GUIPageHeight;


    int TextValue;
    float GUITextureHeight;
    float GUITextureWidth;


    void Start()
    {
        GUIPageWidth = 1280;
        GUIPageHeight = 800;
        TextValue = Screen.width;
        Invoke("GUIFixing", 0.0f);
    }

    void GUIFixing()
    {
        for (int i = 0; i < MyGUITextures.Length; i++)
        {
            GuiTextureSizer(MyGUITextures[i]);
        }
        for (int i = 0; i < Texts.Length; i++)
        {
            // Integer division. For example, a 1280-pixel-wide screen gives 1280 / 35 = 36.
            Texts[i].fontSize = TextValue / 35;
        }
        for (int i = 0; i < FullScreenTex.Length; i++)
        {
            // GUITexture positions are in viewport space, so x = y = 0 anchors the inset at the
            // bottom-left corner. Keeping z preserves draw order.
            FullScreenTex[i].transform.position = new Vector3(0, 0, FullScreenTex[i].transform.position.z);
            FullScreenTex[i].GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        }

    }

    void GuiTextureSizer(GUITexture GUITextureName)
    {
        // Texture size divided by design size, times screen size. For example, a 640-wide texture
        // on a 1920-wide screen gets 1920 × 640 / 1280 = 960.
        GUITextureName.pixelInset = new Rect(0, 0, (Screen.width) * ((GUITextureName.texture.width / GUIPageWidth)), Screen.height * (GUITextureName.texture.height / GUIPageHeight));
    }



}
