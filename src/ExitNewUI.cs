/*
 * Shows a two-image panel that serves as either the quit dialog or the "more games" panel. Start
 * keeps the portrait or the landscape panel, according to GameConfigs2018.isLandScapeGame, and
 * picks that orientation's image slots. loadAllExitImages parses the "exitimages" entry and
 * downloads each image into allExitImagesAndlinks. ONorOff shows the first two entries and then
 * shuffles the list. The Escape key toggles the panel only when needExitWebView is false.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ExitNewUI :MonoBehaviour
{
    public bool needExitWebView = true;
    public Image portrateImg;
    public Image landscape;
    public Image img1;
    public Image img2;
    public Image img3;
    public Image img4;
    /// <summary>
    /// Image slots, links and panel for the orientation chosen in Start; they stay null until Start
    /// runs.
    /// </summary>
    private Image currentImg1;
    private Image currentImg2;
    private string linktoExit1;
    private string linktoExit2;
    private Image currentPanel;

    [SerializeField] Text headLineP;
    [SerializeField] Text headLineL;
    [SerializeField] Button btnYP;
    [SerializeField] Button btnNP;
    [SerializeField] Button btnYL;
    [SerializeField] Button btnNL;
    [SerializeField] Button mgCloseP;
    [SerializeField] Button mgCloseL;
    private int counter;

    //Order By 
    public List<exitImageDetails> allExitImagesAndlinks = new List<exitImageDetails>();
    void Awake()
    {
    }
    // Use this for initialization
    void Start()
    {
        gameObject.SetActive(true);


        // Portrait mode hides the portrait panel and destroys the landscape Image component, not
        // its GameObject; landscape mode does the mirror image.
        if (!GameConfigs2018.isLandScapeGame)
        {
            portrateImg.gameObject.SetActive(false);
            Destroy(landscape);
            currentImg1 = img1;
            currentImg2 = img2;
            currentPanel = portrateImg;
            Debug.Log("Destroyed LandScape..!");
        }
        else
        {
            landscape.gameObject.SetActive(false);
            Destroy(portrateImg);
            currentImg1 = img3;
            currentImg2 = img4;
            currentPanel = landscape;
        }
    }

    /// <summary>
    /// Must run after Start, because it writes into the slots that Start selects.
    /// </summary>
    public void setImagesAndData(Sprite texture1, Sprite texture2 , string linkto1,string linkto2)
    {
        linktoExit1 = linkto1;
        linktoExit2 = linkto2;

        currentImg1.sprite = texture1;
        currentImg2.sprite = texture2;
    }
    public void OnClickImg1()
    {
        Debug.Log("OnClickImg1=" + linktoExit1);
        GameConfigs2018.openURL(linktoExit1);
    }
    public void OnClickImg2()
    {

        Debug.Log("OnClickImg2=" + linktoExit2);
        GameConfigs2018.openURL(linktoExit2);

    }

    public void OnNoClick()
    {
        Debug.Log("OnNoClick=" + linktoExit2);
        currentPanel.gameObject.SetActive(false);
    }

    public void OnYesClick()
    {
        Debug.Log("OnYesClick=");

        Application.Quit();
    }

    public void ONorOff(bool fromMoregamesButton = false)
    {

        if (currentPanel.gameObject.activeInHierarchy)
        {
            currentPanel.gameObject.SetActive(false);
        }
        else
        {
            Debug.Log("show it..!" + allExitImagesAndlinks.Count);

            Sprite sprite1 = null;
            Sprite sprite2 = null;
            string link1 = string.Empty;
            string link2 = string.Empty;

            Debug.Log("allExitImagesAndlinks.Count=" + allExitImagesAndlinks.Count);
            // Takes the first two entries of the list; later entries are never used. With one
            // entry, the second sprite stays null and its link stays empty; with no entries, both
            // stay null and both links stay empty.
            for (int i=0;i< allExitImagesAndlinks.Count;i++)
            {
                if (sprite1 == null)
                {
                    sprite1 = allExitImagesAndlinks[i].myImg;
                    link1 = allExitImagesAndlinks[i].myLink;
                }
                else if (sprite2 == null)
                {
                    sprite2 = allExitImagesAndlinks[i].myImg;
                    link2 = allExitImagesAndlinks[i].myLink;
                }
            }
            setImagesAndData(sprite1, sprite2, link1, link2);
            currentPanel.gameObject.SetActive(true);
            // The list is shuffled after the pair is displayed, so the next opening shows
            // whichever two entries now come first.
            allExitImagesAndlinks = allExitImagesAndlinks.OrderBy(x => Random.value).ToList();
            // "More games" mode hides Yes and No for the current orientation and shows both close
            // buttons; quit mode restores Yes and No and hides the close buttons.
            if(fromMoregamesButton)
            {
                if (GameConfigs2018.isLandScapeGame)
                {
                    btnNL.gameObject.SetActive(false);
                    btnYL.gameObject.SetActive(false);
                    headLineL.text = "More games";
                }
                else
                {
                    btnNP.gameObject.SetActive(false);
                    btnYP.gameObject.SetActive(false);
                    headLineP.text = "More games";
                }
                mgCloseL.gameObject.SetActive(true);
                mgCloseP.gameObject.SetActive(true);
            }
            else
            {
                if (GameConfigs2018.isLandScapeGame)
                {
                    btnNL.gameObject.SetActive(true);
                    btnYL.gameObject.SetActive(true);
                }
                else
                {
                    btnNP.gameObject.SetActive(true);
                    btnYP.gameObject.SetActive(true);
                }
                headLineL.text = "Do you want to Quit?";
                headLineP.text = "Do You want to Quit?";
                mgCloseL.gameObject.SetActive(false);
                mgCloseP.gameObject.SetActive(false);
            }
        }


       
    }


    // Update is called once per frame
    void Update()
    {
        // needExitWebView defaults to true, so Escape is ignored unless it is cleared.
        if (needExitWebView)
            return;
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.Log("BAck Click..!");
            ONorOff();
        }

    }




    public void loadAllExitImages()
    {
        getallImagesForExit();
    }


    void getallImagesForExit()
    {

        // The "exitimages" key must exist in finalDataDictionary, and the value "false" turns the
        // feature off. Sets are split by SetsSeps and fields by Seps. A set needs at least three
        // fields: field 1 is the image URL, field 2 is the link, and field 0 is not read.
        if (GameConfigs2018.finalDataDictionary["exitimages"] != "false")
        {
            string[] allsitepopData = GameConfigs2018.finalDataDictionary["exitimages"].Split(GameConfigs2018.SetsSeps, System.StringSplitOptions.RemoveEmptyEntries);
            Debug.Log(GameConfigs2018.finalDataDictionary["exitimages"]);
            for (int i = 0; i < allsitepopData.Length; i++)
            {



                string[] gdata = allsitepopData[i].Split(GameConfigs2018.Seps, System.StringSplitOptions.RemoveEmptyEntries);
                if (gdata.Length > 2)
                {
                    // The count logged here is taken before any download finishes.
                    Debug.Log("Cloud exitimages count=" + allExitImagesAndlinks.Count + " getAllSets=" + allsitepopData.Length);
                    StartCoroutine(LoadImageForPopup(gdata[1], gdata[2]));
                }
            }
        }
    }

    /// <summary>
    /// Waits for the download. On success, it wraps the whole texture in a sprite pivoted at its
    /// bottom-left corner and adds it to the list. Entries are added in the order downloads finish,
    /// which can differ from the order in the data. A failed download only logs, and the request is
    /// disposed in both cases.
    /// </summary>
    IEnumerator LoadImageForPopup(string imageUrl,string linkto)
    {
        WWW www = new WWW(imageUrl);

        yield return www;

        if (www.error == null)
        {
                Texture2D tex = www.texture;
                allExitImagesAndlinks.Add(new exitImageDetails(Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0, 0)),linkto));
                Debug.Log("all Images in exitimages=" + allExitImagesAndlinks.Count + " linkto=" + linkto);
        }
        else
        {
            Debug.Log("Not Loaded.." + imageUrl + " reson=" + www.error);

        }
        www.Dispose();

    }

    /// <summary>
    /// Opens the link only when it is longer than two characters, so an empty link from a missing
    /// image is ignored. ONorOff must have set the link first.
    /// </summary>
    public void goto1()
    {
        Debug.Log("linkto1" + linktoExit1);
        if(linktoExit1.Length>2)
        {
            GameConfigs2018.openURL(linktoExit1);
        }
    }
    public void goto2()
    {
        Debug.Log("linkto2" + linktoExit2);
        if (linktoExit2.Length > 2)
        {
            GameConfigs2018.openURL(linktoExit2);
        }
    }
}





/// <summary>
/// Pairs a downloaded sprite with the link it opens.
/// </summary>
public class exitImageDetails
{
    public Sprite myImg;
    public string myLink;
    public exitImageDetails(Sprite img,string link)
    {
        myImg = img;
        myLink = link;
    }
}
