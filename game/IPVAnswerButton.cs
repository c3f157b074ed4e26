/*
 * An answer button carrying an int value, drawn with the number provider it is given.
 */
using System;

/// <summary>
/// ParentVerifier的答案按钮，OnSelect的sender为按钮本身
/// </summary>
public interface IPVAnswerButton
{
    int Value { get; set; }
    event EventHandler OnSelect;
    void ResetState();
    void SetEnable(bool isEnable);
    void SetNumberProvider(IPVNumberProvider numProvider);
}
