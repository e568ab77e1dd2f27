using UnityEngine;

/// <summary>
/// Change tab of the dog detail (content "DogsChange"): the shown dog's name and gender, and a
/// confirm button that sends them. An empty name is told and not sent.
/// </summary>
public class UIDogsChangeContent : BaseUIContent
{
    public MyTextField NameField;
    // 性别: 状态 0 公 (Gender 1), 1 母 (Gender 2)
    public UIStateToggleBtn GenderBtn;

    public override void Show(object mood)
    {
        base.Show(mood);
        NameField.Text = InfoExChange.instance.CurDogShowInfo.info.NickName;
        GenderBtn.SetState(InfoExChange.instance.CurDogShowInfo.info.Gender - 1);
    }

    public void ConfirmChangeClick(UIButton btn)
    {
        if (string.IsNullOrEmpty(NameField.Text))
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.ChangeNameEmptyNote);
            return;
        }
        NetControl.instance.netbase.ChangeDogNameAndGender(InfoExChange.instance.CurDogShowInfo.DogsUseId, NameField.Text, (byte)(GenderBtn.StateNum + 1));
    }
}
