/*
 * Turns one server pet record into the strings and flags the pet detail screen shows. SetNewData
 * overwrites every field on each call, so one instance serves whichever pet is on screen. The
 * marriage and pregnancy dates are filled only when the state says they apply and the stored time
 * parses.
 */
using protocol;

/// <summary>
/// 宠物详情界面显示用的一只宠物的数据，由 SetNewData 从宠物信息算出
/// </summary>
public class DogsLShowInfo
{
    public PtCntUserDogInfo info;
    public int UserID;
    public int DogsUseId;
    public uint DogsGender;
    public string DogsMatrity = string.Empty;
    public string AttackValue = string.Empty;
    //婚姻状态 MarryState：2 已婚，3 怀孕
    public bool HasMarry;
    public bool HasPregDog;
    public string MarryData = string.Empty;
    public string MarryDay = string.Empty;
    public string PregnancyState = string.Empty;
    public int PregFetation;

    public void SetNewData(PtCntUserDogInfo doginfo)
    {
        info = doginfo;
        UserID = doginfo.UserID;
        DogsUseId = doginfo.UserDogID;
        DogsGender = doginfo.Gender;
        // Shown as current over max; for example 40 and 100 give "40/100".
        DogsMatrity = doginfo.Maturity + "/" + doginfo.C_MaxMaturity;
        AttackValue = doginfo.C_Agile.ToString();

        // HasMarry is a range test and HasPregDog an exact match, so by the state codes above a
        // pregnant pet (3) sets both flags.
        HasMarry = doginfo.MarryState >= (byte)EnumMarryState.EMS_HasMarried;
        HasPregDog = doginfo.MarryState == 3;
        PregFetation = HasPregDog ? doginfo.FetationHealth : 0;

        // 结婚日期和天数，怀孕日期；没有的显示为空格
        MarryData = " ";
        MarryDay = " ";
        PregnancyState = " ";
        System.DateTime time;
        // A time string that does not parse leaves the placeholder space.
        if (HasMarry && System.DateTime.TryParse(doginfo.LastMarryTime, out time))
        {
            MarryData = time.ToString("yyyy-MM-dd");
            // Whole days since the marriage, measured in game time and truncated toward zero, so
            // 1.9 days shows "1".
            MarryDay = ((int)(DataAnalysis.GetGameTime() - time).TotalDays).ToString();
        }
        if (HasPregDog && System.DateTime.TryParse(doginfo.LastFetationTime, out time))
        {
            PregnancyState = time.ToString("yyyy-MM-dd");
        }
    }
}
