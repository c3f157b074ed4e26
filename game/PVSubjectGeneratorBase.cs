/*
 * Makes multiplication questions with single-digit factors and splits the product into the digits
 * the player must pick. It also draws distinct wrong digits from 0–9 that are not among the
 * correct ones. ParentVerifier calls Generate for each round and then GetWrongAnswers with that
 * round's answer digits.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Description:ParentVerifier生成题目默认实现
/// </summary>
[CreateAssetMenu(fileName = "PVDefaultSubjectGenerator",
    menuName = "SO/ParentVarifier/DefaultSubjectGenerator", order = 101)]
public class PVSubjectGeneratorBase : ScriptableObject
{
    public int maxValue = 32;

    private void OnEnable()
    {
        // The cap of 81 is 9×9.
        if (maxValue > 81)
        {
            maxValue = 81;
        }
    }
    public virtual PVSubject Generate()
    {
        int[] answers;
        // The upper bound of Random.Range on ints is exclusive, so val lies between 1 and
        // maxValue−1.
        int val = UnityEngine.Random.Range(1, maxValue);
        //因为要以先出因数，在出乘数的方式输出，所以要尝试以合适的方式分解值
        int secondFactor = UnityEngine.Random.Range(1, 9);
        int firstFactor = val / secondFactor;
        firstFactor = Mathf.Min(9, firstFactor);
        val = secondFactor * firstFactor;
        if (val >= 10)
        {
            answers = new int[2];
            // The largest possible product is 9×8 = 72, so two digits always suffice.
            answers[0] = val / 10;
            answers[1] = val % 10;
        }
        else
        {
            answers = new int[1];
            answers[0] = val;
        }

        //构建题目
        return new PVSubject(new int[] { firstFactor, secondFactor }, answers);
    }

    //生成错误的数组
    public virtual int[] GetWrongAnswers(int[] correctAnswers, int numWrongAnswers)
    {
        //去除正确答案
        List<int> possibles = new List<int>();
        for (int i = 0; i < 10; i++)
        {
            // If a digit appears twice in the correct answers, such as 44, only that one digit is
            // excluded.
            if (Array.IndexOf(correctAnswers, i) < 0)
            {
                possibles.Add(i);
            }
        }

        int[] results = new int[numWrongAnswers];
        for (int i = 0; i < results.Length; i++)
        {
            // Removing each digit after it is picked keeps the wrong digits distinct.
            // numWrongAnswers must not exceed the digits left, or indexing the empty list throws.
            int ran = UnityEngine.Random.Range(0, possibles.Count);
            results[i] = possibles[ran];
            possibles.RemoveAt(ran);
        }
        return results;
    }
}
