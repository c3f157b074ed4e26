/// <summary>
/// Description:ParentVerifier生成题目类，内涵题目数字和解题数字
/// </summary>
public class PVSubject
{
    /// <summary>
    /// As built by the generator, this holds the first factor and then the second.
    /// </summary>
    public int[] QuestionNumbers { get; private set; }
    /// <summary>
    /// As built by the generator, these are the product's digits, with the tens digit first.
    /// </summary>
    public int[] Answers { get; private set; }

    public PVSubject(int[] questionNumbers, int[] answers)
    {
        QuestionNumbers = questionNumbers;
        Answers = answers;
    }
}
