/*
 * Displays the player's guild score and lets them spend it on a lottery draw once it reaches 100.
 * ShowInfo refreshes the score text and button state on each Show. OnClick queues ClanLottery with
 * MyRequestChecker, which sends the request, yields false, then refreshes the display and yields
 * true.
 */
using System.Collections.Generic;

public class UIClanLottery : BaseUIContent
{
    public SpriteText SignInText;
    public SpriteText SignNumText;
    public SpriteText BtnShowText;
	public SpriteText ClanScoreText;
	public UIStateToggleBtn SignBtn;
	
	/// <summary>
	/// Lottery group id sent with every draw request.
	/// </summary>
	private int groupID = 15;
    protected override void Start()
    {
        SignInText.Text = CatsGameDefines.ClanLotteryNote;
        BtnShowText.Text = CatsGameDefines.LotteryWord;
        base.Start();
    }
    public override void Show(object mood)
    {
        base.Show(mood);
		ShowInfo();
    }
	
	private bool CanGet()
	{
		// A score of exactly 100 qualifies; 99 does not.
		return GameData.instance.RoleInfo.GuildScore >= 100;
	}
	
	private void ShowInfo()
	{
        ClanScoreText.Text = CatsGameDefines.ClanScoreWord+GameData.instance.RoleInfo.GuildScore.ToString ();
		if(CanGet())
        {
			// State 0 when affordable, state 1 otherwise.
			SignBtn.SetState(0);
        }
		else
		{
			SignBtn.SetState(1);
		}
		
	}
	
	public void OnClick(UIButton btn)
	{
		if(CanGet())
		{
			MyRequestChecker.AddOneRequest(ClanLottery);
		}
		else
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.ClanScoreLack);
		}
		
	}
	
	
    IEnumerable < bool > ClanLottery(MyRequestChecker data)
    {
		
		NetControl.instance.netbase.LotteryUseGuildScore(groupID);
		
		yield return false;
		ShowInfo();
        
		
		yield return true;
    }
}
