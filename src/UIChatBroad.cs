using UnityEngine;

/// <summary>
/// 聊天和邮件: the mail window and the private chat window, each addressed to one player, and the
/// new-message and new-mail signs. A receiver picked in the selection bar addresses the open one.
/// </summary>
public class UIChatBroad : MonoBehaviour
{
    public static UIChatBroad instance;

    public UIPanel MailWindow;
    public UIPanel ChatWindow;
    public SpriteText MailReceiverText;
    public SpriteText ChatReceiverText;
    public GameObject NewChatMsgIcon;
    public GameObject NewMailIcon;

    // the receiver text of the window opened last
    SpriteText cur_receiver_text;

    void Awake()
    {
        instance = this;
    }

    public void EnterSendMail(int userid)
    {
        SetReceiver(userid, MailReceiverText);
        MailWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
    }

    public void EnterPrivateChat(int userid)
    {
        SetReceiver(userid, ChatReceiverText);
        ChatWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
    }

    public void HasNewChatMsgIconOPClose(bool isshow)
    {
        NewChatMsgIcon.SetActive(isshow);
    }

    public void HasNewMailIconOPClose(bool isshow)
    {
        NewMailIcon.SetActive(isshow);
    }

    // A row of the selection bar (Data: the friend's user id) readdresses the window opened last.
    public void Click_ChatSelectReceiver(UIButton btn)
    {
        SetReceiver((int)btn.Data, cur_receiver_text);
    }

    // The receiver's name comes from the friend list; an id not in it shows as the id.
    void SetReceiver(int userid, SpriteText text)
    {
        cur_receiver_text = text;
        text.Text = GameData.instance.FriendList.ContainsKey(userid) ? GameData.instance.FriendList[userid].RoleName : userid.ToString();
    }
}
