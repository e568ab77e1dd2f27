/*
 * Runs a pop-up selection panel made of a window with a scroll list and a small triangle marker.
 * Start loads the row prefabs and default portraits, and the open calls need these before they
 * build rows. Opening positions the window and marker, empties the list and fills it, either with
 * friend rows built here or through an ICreatSlectlist. Closing moves both back and empties the
 * list. BarShowFlag records whether the panel is open.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectectionBar : MonoBehaviour
{
    //选择指示三角条
    public GameObject little_trangle;
    public GameObject DetailSelection_Window;

    public UIScrollList Detail_SlectList;

    /// <summary>
    /// Found by searching the scene on the first use of instance, then reused.
    /// </summary>
    static SelectectionBar sInstance = null;

    public static SelectectionBar instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(SelectectionBar)) as SelectectionBar;
            }
            return sInstance;
        }
    }

    private string info_text;

    public string Info
    {
        get { return info_text; }
    }
    private int info_num;

    public int Info_Num
    {
        get { return info_num; }
    }
    private bool barshowflag = false;

    public bool BarShowFlag
    {
        get { return barshowflag; }
    }

    string GoodsPath = "New Prefab/Goods/";

    public void ResetData()
    {
        ClearInfo();
    }

    void ClearInfo()
    {
        info_text = string.Empty;
        info_num = -1;
        // This also empties the list, so rows from an earlier opening are removed.
        Detail_SlectList.ClearList(true);
    }

    Object selectfriendsendmover;
    Object selectattachsendmover;

    Texture2D Default_Boy_Image;
    Texture2D Default_Girl_Iamge;

    void Start()
    {
        Default_Boy_Image = (Texture2D)Resources.Load("Image/Player/player_boy");
        Default_Girl_Iamge = (Texture2D)Resources.Load("Image/Player/player_girl");
        selectfriendsendmover = Resources.Load("New Prefab/mail_box/SendMailSelectionFriend Mover");
        selectattachsendmover = Resources.Load("New Prefab/mail_box/SelectionGood Mover");
    }

    public void CloseSelectionBar()
    {
        barshowflag = false;
        DetailSelection_Window.transform.localPosition = new Vector3(0, 1000f, -150f);
        little_trangle.transform.localPosition = new Vector3(0, 57f, -5f);
        Detail_SlectList.ClearList(true);
    }

    /// <summary>
    /// isshow false just closes the panel. isshow true opens it for choosing a chat receiver, and
    /// state 2 limits the rows to online friends.
    /// </summary>
    public void OpCloseSelectReceiveFriendFuction(bool isshow, int state)
    {
        if (isshow)
        {
            barshowflag = true;
            Detail_SlectList.ClearList(true);
            DetailSelection_Window.transform.localPosition = new Vector3(-100, 150f, -150f);
            little_trangle.transform.localPosition = new Vector3(-300, 57f, -5f);
            CreatChatSelectFriendList(state);
        }
        else
        {
            CloseSelectionBar();
        }

    }



    /// <summary>
    /// Adds one row per friend in the sorted list's key order, skipping a friend whose C_IsOnline
    /// is 0 when state is 2; five friends with two online give two rows. Each row's button holds
    /// the FriendUserID and calls Click_ChatSelectReceiver on the chat board when clicked.
    /// </summary>
    void CreatChatSelectFriendList(int state)
    {
        SortedDictionary<int, protocol.PtCntUserFriendInfo>.ValueCollection friends = GameData.instance.FriendList.Values;
        foreach (protocol.PtCntUserFriendInfo data in friends)
        {
            if (data.C_IsOnline == 0 && state == 2)
            {
                continue;
            }
            GameObject row = (GameObject)GameObject.Instantiate(selectfriendsendmover);
            UIListItemContainer uilistitem = row.GetComponent<UIListItemContainer>();
            uilistitem.name = data.RoleName;
            SimpleSprite iconimage = (SimpleSprite)HelperTool.FindChildGameObject(uilistitem.gameObject, "SendMailSelectFriend").GetComponent(typeof(SimpleSprite));
            // Gender 1 gets the boy portrait, and any other value gets the girl portrait.
            iconimage.SetTexture(data.Gender == 1 ? Default_Boy_Image : Default_Girl_Iamge);
            iconimage.Setup(86, 86, new Vector2(Default_Girl_Iamge.width, Default_Girl_Iamge.height), new Vector2(Default_Girl_Iamge.width, Default_Girl_Iamge.height));
            UIButton namebutton = (UIButton)HelperTool.FindChildGameObject(uilistitem.gameObject, "SendMailSelectFriendItem").GetComponent(typeof(UIButton));
            SpriteText nametext = (SpriteText)HelperTool.FindChildGameObject(uilistitem.gameObject, "SendMailSelectFriendName").GetComponent(typeof(SpriteText));
            nametext.Text = data.RoleName;
            namebutton.Data = data.FriendUserID;
            namebutton.scriptWithMethodToInvoke = UIChatBroad.instance;
            namebutton.methodToInvoke = "Click_ChatSelectReceiver";
            Detail_SlectList.AddItem(uilistitem);
        }
    }

    Vector3 BiaPosi = new Vector3(0, -150f, -150f);

    /// <summary>
    /// Only the marker's world x follows posi, while its y and z stay as they are. The caller's
    /// builder receives the attachment row prefab and the emptied list.
    /// </summary>
    public void OpSelectMixUpFuction(Vector3 posi, ICreatSlectlist crealslectlist)
    {
        barshowflag = true;
        Detail_SlectList.ClearList(true);
        DetailSelection_Window.transform.localPosition = BiaPosi;
        little_trangle.transform.position = new Vector3(posi.x, little_trangle.transform.position.y, little_trangle.transform.position.z);
        crealslectlist.CrealSelectBarList(selectattachsendmover, Detail_SlectList);
    }
}
