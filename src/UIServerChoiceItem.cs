using UnityEngine;

/// <summary>
/// 服务器列表的一行: shows a server's name and a mark on the chosen one; tapping its button
/// chooses that server.
/// </summary>
public class UIServerChoiceItem : UIListItemContainer
{
    public UIButton SelectBtn;
    // 当前选择的标记
    public GameObject ChoiceSign;

    public ChooseServerItem Info;

    public void Show(ChooseServerItem info)
    {
        Info = info;
        Data = info;
        Text = info.Name;
        SelectBtn.Text = info.Name;
        HelperTool.SetButtonMethodInScript(SelectBtn, "SelectClick", this);
        Refresh();
    }

    public void Refresh()
    {
        ChoiceSign.SetActive(Info.IsCurChoice);
    }

    public void SelectClick(UIButton btn)
    {
        UIChooseServer.instance.SelectServer(this);
    }
}
