/*
 * Maps dishes and character ids to audio keys and plays them. DishesType lists the dishes.
 * GetClipKey turns a dish into its voice key, and the two PlaySoundByKey overloads play that key,
 * one through a GameObject it creates and one through AudioManager. The footstep, order and
 * payment methods each switch on a character id, with ids 0 to 4 covered and 5 handled only when
 * stopping footsteps. Any other id does nothing.
 */
using UnityEngine;
using DraveTia;

public enum DishesType
{
    none = 0,
    chaodan = 1,
    shaokao = 2,
    doufu = 3,
    dunfentiao = 4,
    chunjuan = 5,
    yancongtan = 6,
    shousi = 7,
    yidalimian = 8,
    quqi = 9,
    yerongqiu = 10,
    /// <summary>
    /// Members from here on have implicit values that follow 10, so ChaoFan is 11 and HeiJiaoNiuPai
    /// is 20.
    /// </summary>
    ChaoFan,
    YaoGuoXiaRen,
    SuanNiBaiRou,
    TangCuPaiGu,
    BeiJingKaoYa,
    TianTianQuan,
    MangGuoMuSi,
    YuMiPian,
    SanMingZhi,
    HeiJiaoNiuPai,
}

public static class SoundData
{
    /// <summary>
    /// The key suffix is listed case by case and is not derived from the enum value (yancongtan
    /// maps to 01008 and quqi to 01007), so a new dish needs its own case.
    /// </summary>
    private static string GetClipKey(DishesType dishType)
    {
        string url = null;
        switch (dishType)
        {
            case DishesType.chaodan:
                url = "audio/voice/$/01001";
                break;
            case DishesType.shaokao:
                url = "audio/voice/$/01002";
                break;
            case DishesType.doufu:
                url = "audio/voice/$/01003";
                break;
            case DishesType.dunfentiao:
                url = "audio/voice/$/01004";
                break;
            case DishesType.chunjuan:
                url = "audio/voice/$/01005";
                break;
            case DishesType.yancongtan:
                url = "audio/voice/$/01008";
                break;
            case DishesType.shousi:
                url = "audio/voice/$/01018";
                break;
            case DishesType.yidalimian:
                url = "audio/voice/$/01021";
                break;
            case DishesType.quqi:
                url = "audio/voice/$/01007";
                break;
            case DishesType.yerongqiu:
                url = "audio/voice/$/01006";
                break;
            case DishesType.ChaoFan:
                url = "audio/voice/$/01011";
                break;
            case DishesType.YaoGuoXiaRen:
                url = "audio/voice/$/01012";
                break;
            case DishesType.SuanNiBaiRou:
                url = "audio/voice/$/01013";
                break;
            case DishesType.TangCuPaiGu:
                url = "audio/voice/$/01014";
                break;
            case DishesType.BeiJingKaoYa:
                url = "audio/voice/$/01015";
                break;
            case DishesType.TianTianQuan:
                url = "audio/voice/$/01016";
                break;
            case DishesType.MangGuoMuSi:
                url = "audio/voice/$/01017";
                break;
            case DishesType.YuMiPian:
                url = "audio/voice/$/01019";
                break;
            case DishesType.SanMingZhi:
                url = "audio/voice/$/01020";
                break;
            case DishesType.HeiJiaoNiuPai:
                url = "audio/voice/$/01022";
                break;
        }
        // none and any unlisted value leave url as null.
        return url;
    }

    public static void PlaySoundByKey(DishesType _type)
    {
        // Each call makes a new object, so overlapping calls play side by side. DontDestroyOnLoad
        // lets the clip keep going through scene loads.
        var tmp = new GameObject("DishName");
        GameObject.DontDestroyOnLoad(tmp);
        var _audioControl = tmp.AddComponent<AudioControl>();
        _audioControl.autoDestroy = true;
        _audioControl.MarkAsCrossSceneAudio();
        var source = tmp.AddComponent<AudioSource>();
        var Key = GetClipKey(_type);
        source.clip = AudioManager.GetAudioClip(Key);
        source.Play();
    }
    public static void PlaySoundByKey(DishesType _type, bool istrue)
    {
        AudioManager.Play(GetClipKey(_type), false, -1f);
    }

    /// <summary>
    /// 播放人物行走音效
    /// </summary>
    /// <param name="_charId"></param>
    public static void PlayFootStep(int _charId)
    {
        // The same interval is passed to every footstep call below.
        const float interval = -1f;
        // Footsteps use AudioPlayMode.Multiple, and ids outside 0 to 4 play nothing.
        switch (_charId)
        {
            case 0: //昌
                AudioManager.Play("audio/sfx/CW04_00", AudioPlayMode.Multiple, false, interval);
                break;
            case 1: //冯
                AudioManager.Play("audio/sfx/FH05_05", AudioPlayMode.Multiple, false, interval);
                break;
            case 2: //奇奇
                AudioManager.Play("audio/sfx/QQO1_00", AudioPlayMode.Multiple, false, interval);
                break;
            case 3: //强
                AudioManager.Play("audio/sfx/XQQ02_00", AudioPlayMode.Multiple, false, interval);
                break;
            case 4:
                AudioManager.Play("audio/sfx/HM05_00", AudioPlayMode.Multiple, false, interval);
                break;

        }
    }

    /// <summary>
    /// 停止人物行走音效
    /// </summary>
    /// <param name="_charId"></param>
    public static void StopFootStepSound(int _charId)
    {
        // Ids 4 and 5 stop the same key, so stopping either one ends that clip for both.
        switch (_charId)
        {
            case 0: //昌
                AudioManager.Stop("audio/sfx/CW04_00", true);
                break;
            case 1: //冯
                AudioManager.Stop("audio/sfx/FH05_05", true);
                break;
            case 2: //奇奇
                AudioManager.Stop("audio/sfx/QQO1_00", true);
                break;
            case 3: //强
                AudioManager.Stop("audio/sfx/XQQ02_00", true);
                break;
            case 4:
                AudioManager.Stop("audio/sfx/HM05_00", true);
                break;
            case 5:
                AudioManager.Stop("audio/sfx/HM05_00", true); //小朋友


                break;
        }
    }

    /// <summary>
    /// 人物点菜说话的音效
    /// </summary>
    /// <param name="_charId"></param>
    public static void PlayOrderSound(int _charId)
    {
        // Order voices use AudioPlayMode.Restart, where footsteps and payment voices use Multiple.
        switch (_charId)
        {
            case 0: //昌
                AudioManager.Play("audio/voice/$/1005", AudioPlayMode.Restart, false, -1f);
                break;
            case 1: //冯
                AudioManager.Play("audio/voice/$/1009", AudioPlayMode.Restart, false, -1f);
                break;
            case 2: //奇奇
                AudioManager.Play("audio/voice/$/1001", AudioPlayMode.Restart, false, -1f);
                break;
            case 3: //强
                AudioManager.Play("audio/voice/$/1003", AudioPlayMode.Restart, false, -1f);
                break;
            case 4:
                AudioManager.Play("audio/voice/$/1007", AudioPlayMode.Restart, false, -1f);
                break;

        }
    }

    /// <summary>
    /// 人物扫码支付音效
    /// </summary>
    /// <param name="_charId"></param>
    public static void PlayPaymentSound(int _charId)
    {
        // Ids 2 and 3 share one payment key.
        switch (_charId)
        {
            case 0: //昌
                AudioManager.Play("audio/voice/$/1015", AudioPlayMode.Multiple, false, -1f);
                break;
            case 1: //冯
                AudioManager.Play("audio/voice/$/1017", AudioPlayMode.Multiple, false, -1f);
                break;
            case 2: //奇奇
                AudioManager.Play("audio/voice/$/1014", AudioPlayMode.Multiple, false, -1f);
                break;
            case 3: //强
                AudioManager.Play("audio/voice/$/1014", AudioPlayMode.Multiple, false, -1f);
                break;
            case 4:
                AudioManager.Play("audio/voice/$/1016", AudioPlayMode.Multiple, false, -1f);
                break;

        }
    }
}
