/*
 * Resizes GUITextures to the screen from a 1280×800 design size, like the array-only fixer. It
 * also collects every GUITexture under GUIObj at Start and resizes those before the listed ones.
 * Font sizes come from the screen width, and full-screen textures are stretched over the whole
 * screen. The work runs in GUIFixing, which Start defers with a zero-delay Invoke.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIFixerNew : MonoBehaviour
{
    public GUITexture[] MyGUITextures;
    public GUIText[] Texts;
    public GUITexture[] FullScreenTex;

    float GUIPageWidth;
    float GUIPageHeight;

    public GameObject GUIObj;
    public List<Component> GUIObjs;

    int TextValue;
    float GUITextureHeight;
    float GUITextureWidth;


    void Start()
    {
        GUIPageWidth = 1280;
        GUIPageHeight = 800;
        TextValue = Screen.width;
        // Captured once at Start. Textures added later are not resized, and
        // GetComponentsInChildren skips inactive objects by default.
        GUIObjs = new List<Component>(GUIObj.GetComponentsInChildren(typeof(GUITexture)));
        Invoke("GUIFixing", 0.0f);
    }

    void GUIFixing()
    {
        for (int i = 0; i < GUIObjs.Count; i++)
        {
            // The list holds Component references, so each is turned back into its GUITexture
            // before sizing.
            GuiTextureSizer(GUIObjs[i].gameObject.GetComponent<GUITexture>());
        }
        for (int i = 0; i < MyGUITextures.Length; i++)
        {
            GuiTextureSizer(MyGUITextures[i]);
        }
        for (int i = 0; i < Texts.Length; i++)
        {
            // Integer division of the screen width. For example, 1024 / 35 gives 29.
            Texts[i].fontSize = TextValue / 35;
        }
        for (int i = 0; i < FullScreenTex.Length; i++)
        {
            FullScreenTex[i].transform.position = new Vector3(0, 0, FullScreenTex[i].transform.position.z);
            FullScreenTex[i].GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        }

    }

    void GuiTextureSizer(GUITexture GUITextureName)
    {
        // The inset scales each texture's pixel size by screen / design size on each axis. For
        // example, a 400×200 texture on a 1280×800 screen keeps 400×200.
        GUITextureName.pixelInset = new Rect(0, 0, (Screen.width) * ((GUITextureName.texture.width / GUIPageWidth)), Screen.height * (GUITextureName.texture.height / GUIPageHeight));
    }



}
