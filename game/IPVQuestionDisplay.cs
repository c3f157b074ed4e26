/// <summary>
/// ParentVerifier的题目显示
/// </summary>
public interface IPVQuestionDisplay
{
    void SetQuestion(int[] numbers);
}
