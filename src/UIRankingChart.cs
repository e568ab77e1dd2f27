/*
 * Shows one page of a ranking in a scroll list and rebuilds the list on every page. Game and
 * street-fight rankings use the plain row with rank and score. Player rankings use the trophy row,
 * which its UITrophyRankItem fills. The page counter and the player's own score and rank have
 * their own setters, called separately from the list. A static instance set in Awake and cleared
 * in OnDestroy lets other code reach the chart and check IsOn.
 */
using UnityEngine;
using protocol;

/// <summary>
/// 排行榜界面：玩法排行、玩家（奖杯）排行、街区对战排行，一次显示一页。NetRank 把服务器发来的
/// 一页和“我的排名”交给这里。
/// </summary>
public class UIRankingChart : BaseUIContent
{
    public static UIRankingChart instance;

    //排行榜正在显示
    public static bool IsOn
    {
        // False when no chart exists at all, not only when an existing chart is hidden.
        get { return instance != null && instance.IsON; }
    }

    public UIScrollList RankList;
    //一行（UIListItemContainer）；玩家排行的行用 TrophyRankItem（再加 UITrophyRankItem）
    public GameObject RankItem;
    public GameObject TrophyRankItem;
    //“当前页/总页数”
    public SpriteText PageText;
    public SpriteText MyScoreText;
    public SpriteText MyRankText;

    protected override void Awake()
    {
        base.Awake();
        instance = this;
    }

    void OnDestroy()
    {
        // Clears only when this object is the registered one, so destroying an older chart does
        // not unset a newer instance.
        if (instance == this)
            instance = null;
    }

    public void SetRequestPageDate(int pageno, int pagetotal)
    {
        // For example, page 2 of 5 is shown as "2/5".
        PageText.Text = pageno + "/" + pagetotal;
    }

    //玩法排行：名次、分数
    public void CreateRankList(PtGameRankList ranklist)
    {
        // The list is cleared before rows are added, so each call replaces the shown page instead
        // of appending to it.
        RankList.ClearList(true);
        foreach (PtGameRankInfo info in ranklist)
        {
            AddRow(RankItem, info.RankIdx + "  " + info.Score);
        }
    }

    //街区对战排行：名次、分数
    public void CreateRankList(PtStreetFightRankList ranklist)
    {
        RankList.ClearList(true);
        foreach (PtStreetFightRankInfo info in ranklist)
        {
            AddRow(RankItem, info.RankIdx + "  " + info.Score);
        }
    }

    //玩家排行：每行由 UITrophyRankItem 显示
    public void CreateRankList(PtUserRankList ranklist)
    {
        RankList.ClearList(true);
        foreach (PtUserRankInfo info in ranklist)
        {
            // The row text is the role name; UITrophyRankItem shows the rest of the record.
            UIListItemContainer row = AddRow(TrophyRankItem, info.RoleName);
            UITrophyRankItem item = row.GetComponent<UITrophyRankItem>();
            // Index is read after AddRow has added the row, so it gives the row's position in the
            // list.
            item.index = row.Index;
            item.ShowInfo(info);
        }
    }

    public void SetMyRankingInfoText(string score, string rank)
    {
        MyScoreText.Text = score;
        MyRankText.Text = rank;
    }

    UIListItemContainer AddRow(GameObject prefab, string text)
    {
        // The prefab must carry a UIListItemContainer; otherwise GetComponent returns null and
        // setting Text throws.
        UIListItemContainer row = ((GameObject)Instantiate(prefab)).GetComponent<UIListItemContainer>();
        row.Text = text;
        RankList.AddItem(row);
        return row;
    }
}
