/*
 * Shows an in-game letter about unlocking all recipes, and reacts when that unlock is restored or
 * bought. An entrance object decides at Start whether the letter may appear and spawns a
 * background process that persists across scenes. It then instantiates the letter prefab and hands
 * itself over, so the letter can hide it while open and shrink back into it on close. The letter
 * routes its OK button to verification, a restore request or a confirmation. The background
 * process waits until the 餐厅 scene is idle, plays the unlock book, and hides the entrance
 * permanently through a PlayerPrefs flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Talmenix.Uno;
using DraveTia;
using DraveTia.Event;

public class ThankYouLetter : WinBase
{
    /// <summary>
    /// Localized table for the letter, loaded on first access of LocalizedText and then kept for
    /// every instance, whatever language is reported later.
    /// </summary>
    static LocalizedTextData lt;

    // Entrance object who create this object.
    [HideInInspector]
    public GameObject entrance;

    [SerializeField]
    GameObject overlay;

    [SerializeField]
    GameObject win;

    [SerializeField]
    Text title;

    [SerializeField]
    Text content;

    [SerializeField]
    Button okButton;

    [SerializeField]
    ThankYouLetterVerifyWin verifyWin;

    [SerializeField]
    ThankYouLetterInfoWin infoWin;

    Text okButtonLabel;

    bool verified;

    /// <summary>
    /// Arabic labels get a BabyArabianTextSupport component fed raw text, and the method returns
    /// early, so the font-size rule is skipped; each Arabic call adds another component. Other
    /// languages read the text through the indexer, and "content" drops to size 32 for th, in, vi
    /// and ja.
    /// </summary>
    public static void HandleTextUI(Text label, string key)
    {
        if (LazyEasyAccess<BasicEntry>.Ins.GetLanguage() == "ar")
        {
            BabyArabianTextSupport component = label.gameObject.AddComponent<BabyArabianTextSupport>();
            component.text = LocalizedText.RawText(key);
            return;
        }

        label.text = LocalizedText[key];

        if (key == "content")
        {
            switch (LazyEasyAccess<BasicEntry>.Ins.GetLanguage())
            {
                case "th":
                case "in":
                case "vi":
                case "ja":
                    label.fontSize = 32;
                    break;
            }
        }
    }

    public static LocalizedTextData LocalizedText
    {
        get
        {
            if (lt == null)
            {
                // For language "ja" this loads "localized_text/tyletter/ja".
                lt = Resources.Load<LocalizedTextData>("localized_text/tyletter/" + LazyEasyAccess<BasicEntry>.Ins.GetLanguage());
            }

            return lt;
        }
    }

    void Awake()
    {
        okButtonLabel = okButton.GetComponentInChildren<Text>();

        // hide window at start of the scene.
        win.SetActive(false);
        // Scale starts at zero so the OutBack tween in Open can grow the window from nothing.
        win.transform.localScale = Vector3.zero;

        // hide overlay.
        overlay.SetActive(false);

        HandleTextUI(title, "title");
        HandleTextUI(content, "content");

        verifyWin.verifier.Success += Verifier_Success;
    }

    /// <summary>
    /// The verified flag lets OkButtonClick skip the verify window from now on. The button then
    /// reads "ok" or "restore" depending on NotToVerifity, and the body switches to the "content2"
    /// text.
    /// </summary>
    private void Verifier_Success(object sender, EventArgs e)
    {
        verifyWin.Close();
        verified = true;

        if (NotToVerifity())
            HandleTextUI(okButtonLabel, "ok");
        else
            HandleTextUI(okButtonLabel, "restore");

        HandleTextUI(content, "content2");
    }

    /// <summary>
    /// The parameterless override opens without the voice clip.
    /// </summary>
    public override void Open()
    {
        Open(false);
    }

    /// <summary>
    /// The entrance field must be assigned before this call, as OpenLetter does. RestoreStatus is
    /// subscribed before CheckRecovery, so a result raised by that check reaches
    /// Current_RestoreStatus.
    /// </summary>
    public void Open(bool playSound = false)
    {
        base.Open();

        NpcRule.Instance.StopPosition();
        entrance.SetActive(false);
        overlay.SetActive(true);
        win.SetActive(true);

        if (NotToVerifity())
            HandleTextUI(okButtonLabel, "ok");
        else
            HandleTextUI(okButtonLabel, "verify");

        if (IAPServiceManager.Current != null && IAPServiceManager.Current.Initialized)
        {
            IAPServiceManager.Current.RestoreStatus += Current_RestoreStatus;
            IAPServiceManager.Current.CheckRecovery();
        }

        // Pops the window from the zero scale set in Awake to full size in 0.35 s.
        win.transform.DOScale(1, 0.35f).SetEase(Ease.OutBack);

        GNotify.GAME.Watch("iap_success", OnIAPSuccess);

        if (playSound)
            AudioManager.Play("audio/voice/$/1019", false, -1);
    }

    void OnDestroy()
    {
        GNotify.GAME.Unwatch("iap_success", OnIAPSuccess);

        // The handler is removed only while IAP is still initialized, matching the condition under
        // which Open added it.
        if (IAPServiceManager.Current != null && IAPServiceManager.Current.Initialized)
        {
            IAPServiceManager.Current.RestoreStatus -= Current_RestoreStatus;
        }
    }

    void OnIAPSuccess(Notifier.Args args)
    {
        if (args.data.Equals("unlock_all"))
        {
            HandleTextUI(okButtonLabel, "ok");
        }
    }

    /// <summary>
    /// A failure shows "restoreFailed". A success that owns "unlock_all" restores NPC positions and
    /// destroys the letter without the Close animation. A success without it shows "noncustomer"
    /// and plays a voice clip.
    /// </summary>
    void Current_RestoreStatus(bool success)
    {
        if (!success)
        {
            infoWin.SetInfo(LocalizedText.RawText("restoreFailed"));
        }
        else
        {
            if (IAPServiceManager.Current.HasProduct("unlock_all"))
            {
                NpcRule.Instance.InitialPosition();
                Destroy(gameObject);
            }
            else
            {
                infoWin.SetInfo(LocalizedText.RawText("noncustomer"));
                AudioManager.Play("audio/voice/$/1022", DraveTia.AudioPlayMode.Restart, false, -1);
            }
        }
    }

    public override void Close()
    {
        if (IsOpen)
        {
            if (entrance != null)
            {
                entrance.SetActive(true);
                overlay.SetActive(false);
                Animator anim = entrance.GetComponent<Animator>();
                // The Animator is off during the sequence so it cannot override the scales set
                // here; it is re-enabled in the final callback.
                anim.enabled = false;

                entrance.transform.localScale = Vector3.zero;

                Sequence seq = DOTween.Sequence();

                // The shrink to 0.05 lasts 1 s, while the move starts at 0.5 s and lasts 0.5 s, so
                // both end at t = 1. The window is then hidden and the entrance pops from zero to
                // full scale in 0.35 s.
                seq.Join(win.transform.DOScale(0.05f, 1));
                seq.Join(win.transform.DOMove(entrance.transform.position, 0.5f).SetDelay(0.5f));
                seq.AppendCallback(() =>
                {
                    win.SetActive(false);
                });
                seq.Append(entrance.transform.DOScale(1, 0.35f).SetEase(Ease.OutBack));
                seq.AppendCallback(() =>
                {
                    Destroy(gameObject);
                    anim.enabled = true;
                    NpcRule.Instance.InitialPosition();
                });
            }
            else
            {
                Destroy(gameObject);
                NpcRule.Instance.InitialPosition();
            }
        }
        // Runs whether or not the letter was open, and before the deferred destroy in the
        // sequence.
        base.Close();
    }

    /// <summary>
    /// An existing unlock sends "iap_restore_confirm" so the background process treats it as a
    /// successful restore. Unverified players on a non-international channel must verify first.
    /// Everyone else gets a restore attempt, or "restoreFailed" when IAP is unavailable.
    /// </summary>
    public void OkButtonClick()
    {
        if (IAPServiceManager.V1IAPUnlocked)
        {
            NpcRule.Instance.InitialPosition();
            AudioManager.Play("audio/voice/$/1020", DraveTia.AudioPlayMode.Restart, false, -1);
            GNotify.GAME.Send("iap_restore_confirm", this);
            Destroy(gameObject);
        }
        else if (!verified && !LazyEasyAccess<BasicEntry>.Ins.IsChannelInternational())
        {
            verifyWin.Open();
        }
        else
        {
            if (IAPServiceManager.Current != null && IAPServiceManager.Current.Initialized)
            {
                infoWin.Open();
                infoWin.SetInfo(LocalizedText.RawText("restoring"));

                IAPServiceManager.Current.Restore();
            }
            else
            {
                infoWin.Open();
                infoWin.SetInfo(LocalizedText.RawText("restoreFailed"));
            }
        }
    }

    /// <summary>
    /// Returns false only for language "zh" without the V1 unlock. That is the one case where the
    /// button label asks for verification.
    /// </summary>
    public bool NotToVerifity()
    {
        return (LazyEasyAccess<BasicEntry>.Ins.GetLanguage() != "zh" || IAPServiceManager.V1IAPUnlocked);
    }
}

public class ThankYouLetterBackgroundProcess : KSingleton<ThankYouLetterBackgroundProcess>
{
    public bool HasUnlockRequest { get; private set; }

    public ThankYouLetterEntrance entrance;

    protected override void Awake()
    {
        base.Awake();

        // Extra copies destroy themselves, since every surviving entrance Start creates a new
        // process object.
        if (KSingleton<ThankYouLetterBackgroundProcess>.Instance != this)
        {
            Destroy(gameObject); // 不允许多个实例运行
            return;
        }

        DontDestroyOnLoad(gameObject);

        if (IAPServiceManager.Current != null && IAPServiceManager.Current.Initialized)
        {
            IAPServiceManager.Current.RestoreStatus += IAP_RestoreReulst;
            Debug.Log("监听恢复购买事件");
        }

        GNotify.GAME.Watch("iap_success", OnIAPSuccess);
        GNotify.GAME.Watch("iap_restore_confirm", IAP_RestoreConfirm);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        GNotify.GAME.Unwatch("iap_success", OnIAPSuccess);
        GNotify.GAME.Unwatch("iap_restore_confirm", IAP_RestoreConfirm);

        if (IAPServiceManager.Current != null && IAPServiceManager.Current.Initialized)
        {
            IAPServiceManager.Current.RestoreStatus -= IAP_RestoreReulst;
        }
    }

    void OnIAPSuccess(Notifier.Args args)
    {
        if (args.data.Equals("unlock_all"))
        {
            // The unwatch makes only the first "unlock_all" success set the flag and log.
            PlayerPrefs.SetInt("IAP_UNLOCK_ALL", 1);
            GNotify.GAME.Unwatch("iap_success", OnIAPSuccess);

            Debug.Log("菜谱解锁成功!");
        }
    }

    void IAP_RestoreConfirm()
    {
        IAP_RestoreReulst(true);
    }

    /// <summary>
    /// Failed results are ignored. Outside 餐厅 the entrance is hidden at once, and the unlock
    /// display waits for that scene.
    /// </summary>
    void IAP_RestoreReulst(bool success)
    {
        if (success)
        {
            var active_scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();

            if (active_scene.name != "餐厅")
            {
                StartCoroutine(WaitForDisplay());

                // 如果是在试玩，直接隐藏入口
                ThankYouLetterEntrance.HideForeverStatic();
            }
            else
            {
                DisplayUnlockResult();
            }
        }
    }

    /// <summary>
    /// Runs after the unlock book finishes: rechecks recovery and detaches this one-shot handler.
    /// It reloads the shousi dishes and the book data, then hooks Opened so the next book opening
    /// plays the unlock effect.
    /// </summary>
    void Bouar_OnComplete(object sender, EventArgs e)
    {
        IAPServiceManager.Current.CheckRecovery();

        var bouar = sender as BookOfUnlockAllRecipe;
        bouar.OnComplete -= Bouar_OnComplete;

        KSingleton<RecipeManager>.Instance.LoadNewVegData(DishesType.shousi);
        KSingleton<RecipeManager>.Instance.LoadBookData();
        KSingleton<RecipeManager>.Instance.book.Opened += Book_Opened;
    }

    private void Book_Opened(object sender, System.EventArgs e)
    {
        // 当打开菜谱时，通知菜谱播放新菜动画
        var book = sender as RecipeBook;

        book.Opened -= Book_Opened;
        book.PlayUnlockFx();
    }

    /// <summary>
    /// Polls each frame until 餐厅 is active and a cached GDishesManager exists and is not displaying
    /// dishes, then waits 1.5 s more.
    /// </summary>
    IEnumerator WaitForDisplay()
    {
        GDishesManager gdm = null;

        while (true)
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "餐厅")
            {
                if (gdm == null)
                    gdm = FindObjectOfType<GDishesManager>();

                if (gdm != null && !gdm.IsDisplayingDishes)
                    break;
            }

            yield return null;
        }

        yield return new WaitForSeconds(1.5f);

        DisplayUnlockResult();
    }

    void DisplayUnlockResult()
    {
        // Unity's null check is true for a destroyed entrance too, which falls back to a scene
        // search.
        if (entrance == null)
            entrance = FindObjectOfType<ThankYouLetterEntrance>();

        if (IAPServiceManager.Current.HasProduct("unlock_all"))
        {
            // 加载菜谱解锁动画
            var prefab = Resources.Load<GameObject>("book_of_unlock");
            var go = Instantiate(prefab);

            var bouar = go.GetComponent<BookOfUnlockAllRecipe>();
            bouar.OnComplete += Bouar_OnComplete;

            if (entrance != null && !entrance.gameObject.activeSelf)
                entrance.gameObject.SetActive(true); // 活动进行的时候，entrance处于隐藏状态
        }

        // 购买菜谱套装成功之后直接隐藏入口
        if (entrance != null)
            entrance.HideForever();
        else
            ThankYouLetterEntrance.HideForeverStatic();
    }
}

public class ThankYouLetterEntrance : MonoBehaviour
{
    /// <summary>
    /// The first key records that the letter was auto-shown; the second hides the entrance
    /// permanently.
    /// </summary>
    const string PREFS_KEY = "tyletter";
    const string PREFS_KEY_HIDE = "tyletter_hide";

    bool eventRegistered;

    GDishesManager gdm;

    void Start()
    {
        // Missing PlayerPrefs keys read as 0, so a fresh install passes the hide check but fails
        // the first-vegetable gate.
        if (!IAPServiceManager.HasIAP
            || PlayerPrefs.GetInt(PREFS_KEY_HIDE) > 0 // 游戏商店点击隐藏入口
            || PlayerPrefs.GetInt(Guild.FirstVeg.ToString()) <= 0 // 必须要获得第一种甜菜才允许开启
            )
        {
            Destroy(gameObject);
            return;
        }

        // 启动背景进程
        gdm = FindObjectOfType<GDishesManager>();
        // If a process already exists, the new one destroys itself in Awake, so this assignment
        // lands on the discarded copy.
        var bgproc = new GameObject("ThankYouLetterBackgroundProcess");
        var comp = bgproc.AddComponent<ThankYouLetterBackgroundProcess>();
        comp.entrance = this;

        int shown = PlayerPrefs.GetInt(PREFS_KEY);

        // The letter opens automatically only once; the flag is written just before it opens,
        // either here or after the wait.
        if (shown <= 0) // 尚未显示过
        {
            // 如果有 gdm 且第一次甜菜出现中，则等待一段时间再出现信
            if (gdm != null && gdm.IsDisplayingDishes)
                StartCoroutine(WaitAndOpenLetterCoroutine(gdm));
            else // 直接显示
            {
                PlayerPrefs.SetInt(PREFS_KEY, 1);
                OpenLetter(true);
            }
        }
    }

    /// <summary>
    /// Waits frame by frame for the dish display to end, plus 1 s, before setting the flag and
    /// opening.
    /// </summary>
    IEnumerator WaitAndOpenLetterCoroutine(GDishesManager gdm)
    {
        // 等待第一次甜菜出现结束之后出现信
        while (gdm.IsDisplayingDishes)
            yield return null;

        yield return new WaitForSeconds(1.0f);

        PlayerPrefs.SetInt(PREFS_KEY, 1);
        OpenLetter(true);
    }

    /// <summary>
    /// Returns without opening while dishes are displaying. The letter is parented beside the
    /// entrance with local values kept, and gets the entrance before Open needs it.
    /// </summary>
    public void OpenLetter(bool playSound = false)
    {
        // 如果在播放甜菜动画就不出现信了
        if (gdm != null && gdm.IsDisplayingDishes)
            return;

        var prefab = Resources.Load<GameObject>("thank_you_letter");
        var go = Instantiate(prefab);

        go.transform.SetParent(transform.parent, false);

        var comp = go.GetComponent<ThankYouLetter>();
        comp.entrance = gameObject;
        comp.Open(playSound);
    }

    public void HideForever()
    {
        // Sets the hide flag checked in Start, stops all audio and removes this entrance.
        HideForeverStatic();
        AudioManager.StopAll();
        Destroy(gameObject);
    }

    public static void HideForeverStatic()
    {
        PlayerPrefs.SetInt(PREFS_KEY_HIDE, 1);
    }
}

public class ThankYouLetterEntranceDisabler : MonoBehaviour
{
    [SerializeField]
    Button entrance;

    /// <summary>
    /// Waits each frame for the RecipeManager singleton before subscribing to book Closed.
    /// </summary>
    IEnumerator Start()
    {
        while (KSingleton<RecipeManager>.Instance == null)
            yield return null;

        KSingleton<RecipeManager>.Instance.book.Closed += Book_Closed;
    }

    public void Disable()
    {
        if (entrance != null)
            entrance.enabled = false;
    }

    /// <summary>
    /// Re-enables the button that Disable turned off once the recipe book closes.
    /// </summary>
    void Book_Closed(object sender, System.EventArgs e)
    {
        if (entrance != null)
            entrance.enabled = true;
    }
}
