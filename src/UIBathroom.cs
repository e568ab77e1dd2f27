/*
 * WashValue drives both the clean bar and the drops. Its first value after a reset becomes the
 * baseline, and each full 0.1 step above the baseline drops exp and maturity once.
 * DogsShampooRanOut reports to WashDogGame and resets the count and baseline for the next wash.
 */
using UnityEngine;

/// <summary>
/// 浴室界面：洗发水剩余和清洁度的进度条。清洁度每涨 10% 掉一次经验和成熟度；洗发水用完时把洗澡结果交给服务器。
/// </summary>
public class UIBathroom : MonoBehaviour
{
    public static UIBathroom instance;

    public UIProgressBar ShampooBar;
    public UIProgressBar CleanBar;

    //这次洗澡掉落的次数
    public int Drop_Count_Time;

    float mWashValue;
    /// <summary>
    /// -1 means no baseline has been taken since the last reset.
    /// </summary>
    float mLastDropValue = -1f;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    //洗发水剩余 0..1
    public float ShampooVolume
    {
        set
        {
            if (ShampooBar != null)
                ShampooBar.Value = value;
        }
    }

    //清洁度 0..1
    public float WashValue
    {
        get { return mWashValue; }
        set
        {
            if (mLastDropValue < 0f)
                mLastDropValue = value;
            mWashValue = value;
            if (CleanBar != null)
                CleanBar.Value = value;

            // A loop, so a large jump drops several times. For example, a baseline of 0.2 and a
            // new value of 0.45 give drops at 0.3 and 0.4 and leave the baseline at 0.4. A falling
            // value drops nothing.
            while (mWashValue - mLastDropValue >= 0.1f)
            {
                mLastDropValue += 0.1f;
                Drop_Count_Time++;
                GameObject pet = newGameMain.instance.selectPetControl;
                GetDropManager.instance.CreateExpForDog(pet, CatsGameDefines.DOG_CLEAN_FOR_EXP_DROP, "drop_exp_normal");
                GetDropManager.instance.Drop2DMaturity(pet, CatsGameDefines.DOG_CLEAN_FOR_MATURITY_DROP, "drop_maturity_normal");
            }
        }
    }

    //洗发水用完：交给服务器，下次洗澡重新计数
    public void DogsShampooRanOut()
    {
        if (WashDogGame.instance != null)
            WashDogGame.instance.SendGameMessageToServer();
        Drop_Count_Time = 0;
        mLastDropValue = -1f;
    }
}
