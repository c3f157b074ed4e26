/*
 * Runs the parent check. Start finds the question display, the answer buttons and the number
 * provider under the two containers, then wires each button and starts a round. Each round shows a
 * new question, places the answer digits on random buttons and fills the rest with wrong digits.
 * Picks are collected in order and checked after each one: a full correct sequence raises Success
 * and ends verification, and any wrong pick raises Failed and starts a new round. Pressing Space
 * also starts a new round.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Description:家长认证
/// </summary>
public class ParentVerifier : MonoBehaviour
{
    #region Attribute
    public bool IsVerifying { get; private set; }

    [SerializeField]
    private PVSubjectGeneratorBase subjectGen;
    [SerializeField]
    private Transform questionContainer;
    [SerializeField]
    private Transform answerContainer;

    private List<int> curAnswerNumbers = new List<int>();
    private IPVQuestionDisplay questioner;
    private IPVAnswerButton[] answers;
    private IPVNumberProvider numberProvider;
    private PVSubject curSubject;

    public event EventHandler Success;
    public event EventHandler Failed;
    #endregion
    #region Function
    #region Private
    private void Start()
    {
        questioner = questionContainer.GetComponentInChildren<IPVQuestionDisplay>();
        answers = answerContainer.GetComponentsInChildren<IPVAnswerButton>();
        numberProvider = answerContainer.GetComponentInChildren<IPVNumberProvider>();
        if (subjectGen == null)
        {
            // This is the fallback generator when none is assigned in the inspector.
            subjectGen = new PVSubjectGeneratorBase();
        }
        foreach (var item in answers)
        {
            // Buttons start disabled, and StartVerify enables them. The provider must be set
            // before FillAnswers assigns each Value.
            item.SetEnable(false);
            item.SetNumberProvider(numberProvider);
            item.OnSelect += AnswerBtn_OnSelect;
        }
 
        StartVerify();
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            StartVerify();
        }
    }
    //答题
    public void StartVerify()
    {
        IsVerifying = true;
        foreach (var item in answers)
        {
            item.SetEnable(true);
            // ResetState clears each button's earlier selection so it can be chosen again.
            item.ResetState();
        }

        curSubject = subjectGen.Generate();
        questioner.SetQuestion(curSubject.QuestionNumbers);
        FillAnswers(curSubject.Answers);
        // Picks from the previous round are cleared so the check starts from the first digit.
        curAnswerNumbers.Clear();
    }
    //准备答案
    private void FillAnswers(int[] answerValues)
    {
        // Each button index is removed once used, so every button gets exactly one value. There
        // must be at least as many buttons as answer digits.
        List<int> idxCanUsed = new List<int>();
        for (int i = 0; i < answers.Length; i++)
        {
            idxCanUsed.Add(i);
        }

        for (int i = 0; i < answerValues.Length; i++)
        {
            int idx = UnityEngine.Random.Range(0, idxCanUsed.Count);
            int num = idxCanUsed[idx];
            idxCanUsed.RemoveAt(idx);
            answers[num].Value = answerValues[i];
        }

        // Example: with 6 buttons and answers [2, 8], the 4 leftover buttons get distinct digits
        // other than 2 and 8.
        int[] wrongs = subjectGen.GetWrongAnswers(answerValues, idxCanUsed.Count);
        for (int i = 0; i < idxCanUsed.Count; i++)
        {
            answers[idxCanUsed[i]].Value = wrongs[i];
        }
    }
    //当前回答是正确，错误，还是没完成
    private int CheckAnswers()
    {
        // The result is 1 for a complete, correct sequence, 0 for correct so far, and −1 for a
        // wrong one. Example: with [2, 8], picking 2 gives 0, then 8 gives 1, while picking 8
        // first gives −1 because the order must be tens, then ones.
        if (curAnswerNumbers.Count > curSubject.Answers.Length)
        {
            return -1;
        }

        bool okMaybe = curAnswerNumbers.Count == curSubject.Answers.Length;
        //已选择的有问题
        int num = Mathf.Min(curSubject.Answers.Length, curAnswerNumbers.Count);
        for (int i = 0; i < num; i++)
        {
            if (curAnswerNumbers[i] == curSubject.Answers[i])
            {
                continue;
            }
            return -1;
        }

        return okMaybe ? 1 : 0;
    }
    #endregion
    #region Event
    private void AnswerBtn_OnSelect(object sender, EventArgs e)
    {
        IPVAnswerButton btn = sender as IPVAnswerButton;
        // After a success, further presses only undo the button's selection.
        if (!IsVerifying)
        {
            btn.ResetState();
            return;
        }
        curAnswerNumbers.Add(btn.Value);
        //检查
        int retVal = CheckAnswers();
        switch (retVal)
        {
            // A result of 0 falls through, leaving the round open for the next pick.
            case 1:
                if (Success != null)
                {
                    Success(this, EventArgs.Empty);
                }
                IsVerifying = false;
                break;
            case -1:
                if (Failed != null)
                {
                    Failed(this, EventArgs.Empty);
                }
                // A failure replaces the question at once and resets every button.
                StartVerify();
                break;
        }
    }
    #endregion
    #endregion
}
