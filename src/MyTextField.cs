using UnityEngine;

/// <summary>
/// 输入框: an EZ GUI text field with a hint label (show_text) that shows Defount_txt while
/// nothing is typed. The typed text is shown by the field's own label, which comes before the
/// hint label among its SpriteTexts.
/// </summary>
public class MyTextField : UITextField
{
    // 提示文字的标签
    public SpriteText show_text;
    string defountText = string.Empty;

    public string Defount_txt
    {
        get { return defountText; }
        set
        {
            defountText = value;
            show_text.Text = value;
        }
    }

    void Update()
    {
        show_text.Hide(!string.IsNullOrEmpty(Text));
    }
}
