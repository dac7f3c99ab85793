/*
 * Shows a popup for the discounted product whose id is GameConfigs2018.discountID. Open fills in
 * the texts, with prices read from PlayerPrefs under the product ids. It finds the base id by
 * cutting the discount id at ".discount" and points discountButton at the discount id's index in
 * inappIds_All, or else at the base id's index. Buy does nothing but show a toast when a
 * "<discountID>given" key exists; otherwise it buys the last id in inappIds_All. Each time the
 * popup is enabled, the social-action buttons are refreshed.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiscountPopup : MonoBehaviour
{
    /// <summary>
    /// Returns the instance set in Awake, or searches the scene for it on first access.
    /// </summary>
    public static DiscountPopup Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<DiscountPopup>();
            }

            return _instance;
        }
    }
    private static DiscountPopup _instance;
    public Text Description;
    public Text priceText;
    public Text doublePrice;

    public Image purchasedAlready;


    public Transform Buttonsparent;
    public InappButtonLocker discountButton;


    // Use this for initialization
    void Awake()
    {
        _instance = this;
        // The popup starts hidden. Because _instance is set first, Instance still works while the
        // popup is inactive, and Open's SetActive(true) triggers OnEnable.
        this.gameObject.SetActive(false);
        if (purchasedAlready != null)
            purchasedAlready.gameObject.SetActive(false);
        
    }
    void OnEnable()
    { 

        refreshButtons();
    }

    /// <summary>
    /// Disables the subscribe, like and follow buttons whose PlayerPrefs key exists, finding each
    /// one by name under Buttonsparent. A button that is missing is skipped.
    /// </summary>
    public void refreshButtons()
    {

        if (PlayerPrefs.HasKey(NewUI.rated) && Buttonsparent.FindChild("UnlockAll"))
        {
        }

        if (PlayerPrefs.HasKey(NewUI.subscribed) && Buttonsparent.FindChild("SubScribe"))
        {
            Buttonsparent.FindChild("SubScribe").GetComponent<Button>().interactable = false;

        }
        if (PlayerPrefs.HasKey(NewUI.liked) && Buttonsparent.FindChild("FBLike"))
        {
            Buttonsparent.FindChild("FBLike").GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.HasKey(NewUI.followed) && Buttonsparent.FindChild("Follow"))
        {
            Buttonsparent.FindChild("Follow").GetComponent<Button>().interactable = false;
        }
        Debug.Log("Checked actions for buttons.in Discount popup..!");


    }



    void SetupDetails()
    {

    }
    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    public void Buy()
    {
        Debug.Log("Discount Buy Button Clicked");
        if (PlayerPrefs.HasKey(GameConfigs2018.discountID + "given"))
        {
            Zenritro_Utils2018.jarToast("Already purchased...!");
            return;
        }

        // Assumes the discounted product is the last entry of inappIds_All.
        Zenritro_IABManager.mee.BUY(GameConfigs2018.mee.inappIds_All.Length - 1);
    }


    public void WatchEarnCoins()
    {
        GameConfigs2018.mee.showAnyRewardedVideo(GTARewardType.videoRewardCoins);
    }

    public void Open(string _description)
    {
      
        Description.text = _description;
        this.gameObject.SetActive(true);

        // "BUY" is the fallback when no price is stored, and that fallback is what triggers the
        // tester-only warning.
        priceText.text = PlayerPrefs.GetString(GameConfigs2018.discountID,"BUY");
        if (priceText.text == "BUY")
        {
            Zenritro_Utils2018.jarToast(GameConfigs2018.discountID + "\n not defined.!",true);
        }

        if (PlayerPrefs.HasKey(GameConfigs2018.discountID + "given"))
        {
            if (purchasedAlready != null)
                purchasedAlready.gameObject.SetActive(true);
        }

        // For example, "pack.discount" gives "pack"; an id without ".discount" is kept whole.
        string getmyinappid = GameConfigs2018.discountID.Split(new string[] { ".discount" }, System.StringSplitOptions.None)[0];

        int posIn = System.Array.IndexOf(GameConfigs2018.mee.inappIds_All, getmyinappid);
        if (posIn < 0)
        {
            Zenritro_Utils2018.jarToast("original id not found for=" + GameConfigs2018.discountID);
        }

        Zenritro_Utils2018.jarToast("Discount ID="+ getmyinappid + " price=" + PlayerPrefs.GetString(getmyinappid),true);doublePrice.text = PlayerPrefs.GetString(getmyinappid) + string.Empty;

        int discountPos = System.Array.IndexOf(GameConfigs2018.mee.inappIds_All, GameConfigs2018.discountID);

        if (discountButton == null)
        {
            Zenritro_Utils2018.jarToast("Girftbox buybuttonreference error");

        }
        // If neither the discount id nor the base id is in inappIds_All, zeroBasedIndex becomes -1
        // and the price lookup below throws. discountButton must also be assigned, because the
        // toast above does not stop execution.
        if (discountPos > -1)
        {

            discountButton.zeroBasedIndex = discountPos;
        }
        else
        {
            discountButton.zeroBasedIndex = posIn;
        }

        discountButton.priceText.text = PlayerPrefs.GetString(GameConfigs2018.mee.inappIds_All[discountButton.zeroBasedIndex]) + string.Empty;
    }
}
