/*
 * Plays a popup of the book: it disables the CookBookBtn's button, grows the book from zero scale
 * with a sound and waits. Unless stationary, it then flies the book toward that button, shrinks it
 * with a second sound, raises OnComplete, re-enables the button and destroys its own GameObject.
 * Init must run before the coroutine, since it finds the button and zeroes the scale.
 */
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using DraveTia;

public class BookOfUnlockAllRecipe : MonoBehaviour
{
    public event EventHandler OnComplete;

    [SerializeField]
    GameObject overlay;

    [SerializeField]
    GameObject book;

    public bool stationary = false;

    CookBookBtn recipeIcon;

    // Use this for initialization
    void Start()
    {
        Init();
        StartCoroutine(RunCoroutine());
    }

    void Init()
    {
        recipeIcon = FindObjectOfType<CookBookBtn>();
        book.transform.localScale = Vector3.zero;
    }

    IEnumerator RunCoroutine()
    {
        var button = recipeIcon.GetComponent<Button>();
        button.enabled = false;
        AudioManager.Play("audio/sfx/CJ01_19");
        yield return book.transform.DOScale(1, .5f).WaitForCompletion();
        yield return new WaitForSeconds(1.5f);
        if (stationary)
        {
            // When stationary, the book stays at full size, the button stays disabled and nothing
            // is destroyed.
            yield break;
        }

        var recipeIconImage = recipeIcon.GetComponent<Image>();

        var canvasOfRecipeIcon = recipeIconImage.canvas;
        var canvasOfOverlay = overlay.GetComponent<Image>().canvas;

        var recipeIconWorldPos = RectTransformUtility.WorldToScreenPoint(canvasOfRecipeIcon.worldCamera, recipeIconImage.transform.position);
        overlay.SetActive(false);

        Vector3 resultPos;
        // Maps the icon's screen point onto the overlay canvas plane; if that fails, the book
        // shrinks where it is.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(canvasOfOverlay.transform as RectTransform, recipeIconWorldPos, canvasOfOverlay.worldCamera, out resultPos))
        {
            yield return book.transform.DOMove(resultPos, 1);
        }

        yield return book.transform.DOScale(0, 1).WaitForCompletion();
        AudioManager.Play("audio/sfx/CJ01_20");
        if (OnComplete != null)
        {
            OnComplete(this, EventArgs.Empty);
        }
        yield return new WaitForSeconds(0.5f);
        button.enabled = true;
        Destroy(gameObject);

    }
}
