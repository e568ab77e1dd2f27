using UnityEngine;

/// <summary>
/// The game's language and the functions each release version shows.
/// </summary>
public static class LocalizationManager
{
    /// <summary>
    /// The files name the Chinese languages three ways (Chinese / chinese / SimplifiedChinese,
    /// TraditionalChinese / chinese_Tranditional); the names of one language share one value.
    /// </summary>
    public enum LanguageType
    {
        English,
        Chinese,
        TraditionalChinese,
        chinese = Chinese,
        SimplifiedChinese = Chinese,
        chinese_Tranditional = TraditionalChinese,
    }

    // 当前语言
    public static LanguageType LanguageSign = LanguageType.English;

    public static bool IsSimplifiedChineseSign()
    {
        return LanguageSign == LanguageType.Chinese;
    }

    /// <summary>
    /// The language's code: the attribute LanguageInfo reads in the language file, and the
    /// language sent with the push token.
    /// </summary>
    public static string GetLanguageTypeText()
    {
        switch (LanguageSign)
        {
            case LanguageType.Chinese:
                return "cn";
            case LanguageType.TraditionalChinese:
                return "tw";
            default:
                return "en";
        }
    }

    public static string GetLanguageInfoVal()
    {
        return GetLanguageTypeText();
    }

    #region 各版本的功能开关
    public static void SetVersionFunctionControl(GameObject obj)
    {
        obj.SetActive(IsFunctionOn(obj.name));
    }

    public static void SetVersionFunctionControl(UIButton btn)
    {
        btn.Hide(!IsFunctionOn(btn.name));
    }

    // 按钮名 -> 当前版本与语言下是否显示
    private static bool IsFunctionOn(string name)
    {
        bool chinese = LanguageSign != LanguageType.English;
        switch (name)
        {
            // 中文版没有 Facebook
            case "LoginWithFacebook":
            case "InviteFriendsByFacebook":
                return !chinese;
            // 微信和微博只在中文版
            case "InviteFriendsByWeChat":
            case "InviteSendWBBt":
                return chinese;
            // Kakao 邀请只在 Kakao 和韩国版
            case "inviteFriendByKakao":
                return CatsGameDefines.GameVersion != EGameVersion.Normal;
            // Kakao 版用平台账号, 没有游戏自己的账号功能
            case "RegisterBtn":
            case "GameStartRightBtn":
            case "ChangePWBtn":
            case "TieBtn":
                return CatsGameDefines.GameVersion != EGameVersion.Kakao;
            // 韩国版没有快速开始
            case "GameStartBtn":
                return CatsGameDefines.GameVersion != EGameVersion.Korea;
            default:
                return true;
        }
    }
    #endregion
}
